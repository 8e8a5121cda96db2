/*
 * Builds a main-menu scene of two mode buttons and three level buttons that share one
 * MainMenuScript, then runs it as a console demo. Main stores each argument as an integer
 * preference, sends Start and then Update to every button, and clicks each button, printing
 * whether it opened and what the click changed. The tests reuse Scene, so its star thresholds,
 * level numbers and sprites are what they check.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The engine's part: builds the menu scene, starts it and clicks as a player.
[Prefab("MainMenu")]
public class Program
{
    /// <summary>
    /// Four distinct sprites indexed by star count, so Main can map a shown sprite back to its
    /// count with Array.IndexOf.
    /// </summary>
    public static Sprite[] Stars = [new(), new(), new(), new()];

    public static (MainMenuScript, ModeButton[], LevelButton[]) Scene()
    {
        var menu = new MainMenuScript
        {
            Stars0 = Stars[0], Stars1 = Stars[1], Stars2 = Stars[2], Stars3 = Stars[3],
            LevelSelects = [new GameObject { activeSelf = false }, new GameObject { activeSelf = false }]
        };
        var modes = new ModeButton[2];
        var levels = new LevelButton[3];
        for (var i = 0; i < 2; i++)
            modes[i] = OnButton(new ModeButton { Manager = menu, modeIndex = i, StarsRequired = 3 * i, StarsRequiredText = On(new Text()) });
        for (var i = 0; i < 3; i++)
            levels[i] = OnButton(new LevelButton { Manager = menu, AssignedLevel = i + 1, Number = On(new Text()), StarsEarnedImage = On(new Image()) });
        return (menu, modes, levels);
    }

    // Attached as the engine does.
    static T On<T>(T component) where T : MonoBehaviour => (T)new GameObject { component }[0];
    /// <summary>
    /// Button is added first so that GetComponent&lt;Button&gt; finds it; the script at index 1 is
    /// returned.
    /// </summary>
    static T OnButton<T>(T script) where T : MonoBehaviour => (T)new GameObject { new Button(), script }[1];

    public static void Main(string[] args)
    {
        // Each argument has the form key=value with an integer value, for example LevelsCleared=1.
        foreach (var pair in args)
            PlayerPrefs.SetInt(pair.Split('=')[0], int.Parse(pair.Split('=')[1]));
        var (menu, modes, levels) = Scene();
        foreach (var message in new[] { "Start", "Update" })
            foreach (var script in (MonoBehaviour[])[.. modes, .. levels])
                script.gameObject.SendMessage(message);

        foreach (var mode in modes)
            Console.WriteLine($"Mode {mode.modeIndex}: " + (mode.GetComponent<Button>().Click() ? "open" : $"locked, needs {mode.StarsRequiredText.text}")
                + $"; click opens level select: {menu.LevelSelects[mode.modeIndex].activeSelf}");
        foreach (var level in levels)
        {
            // Cleared so that a locked level prints an empty scene and not the one left by the
            // previous click.
            SceneManager.LoadedScene = null;
            // IndexOf gives -1 for a sprite outside Stars, including null.
            Console.WriteLine((level.GetComponent<Button>().Click() ? $"Level {level.Number.text}: open, Stars{Array.IndexOf(Stars, level.StarsEarnedImage.sprite)}" : "Level: locked")
                + $"; click loads scene: {SceneManager.LoadedScene}");
        }
        Console.WriteLine("Prefab: " + typeof(Program).GetCustomAttribute<PrefabAttribute>().Name);
    }
}
