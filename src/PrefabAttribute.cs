using System;
using UnityEngine;

/// <summary>
/// Marks a class with the name of a prefab.
/// </summary>
[AttributeUsage( AttributeTargets.Class )]
public class PrefabAttribute : System.Attribute
{
    /// <summary>
    /// The name of the prefab.
    /// </summary>
    public readonly string Name;

    public PrefabAttribute ( string name )
    {
        Name = name;
    }
    /// <summary>
    /// Leaves Name null, so readers must handle a class tagged without a prefab name.
    /// </summary>
    public PrefabAttribute ()
    {
        Name = null;
    }
}
