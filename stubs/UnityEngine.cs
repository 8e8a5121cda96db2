// A plain stand-in for the Unity engine, which cannot run here.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        public GameObject gameObject;
        public T GetComponent<T>() => (T)(object)gameObject.Find(c => c is T);
    }

    public class GameObject : List<MonoBehaviour>
    {
        public bool activeSelf = true;
        public void SetActive(bool value) => activeSelf = value;

        public new void Add(MonoBehaviour component)
        {
            component.gameObject = this;
            base.Add(component);
        }

        public void SendMessage(string methodName)
        {
            // A component without the method is skipped silently here, while Unity by default logs
            // an error when nothing receives the message.
            foreach (var c in this)
                c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
        }
    }

    public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
    public class Sprite { }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> _ints = new();
        public static int GetInt(string key) => _ints.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => _ints[key] = value;
        public static void DeleteAll() => _ints.Clear();
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static int? LoadedScene;
        /// <summary>
        /// Only records the index, unlike Unity, which loads the scene.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex) => LoadedScene = sceneBuildIndex;
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public bool interactable = true;
        public ButtonClickedEvent onClick = new();

        // A player's click.
        public bool Click()
        {
            if (interactable)
                onClick.ForEach(listener => listener());
            return interactable;
        }

        public class ButtonClickedEvent : List<Action>
        {
            public void AddListener(Action listener) => Add(listener);
        }
    }

    public class Text : MonoBehaviour { public string text; }
    public class Image : MonoBehaviour { public Sprite sprite; }
}
