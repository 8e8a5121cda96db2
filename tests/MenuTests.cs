/*
 * Checks the buttons built by Program.Scene against stored preferences. xUnit makes a new instance
 * for each test, so the constructor clears PlayerPrefs and rebuilds the scene every time. Start
 * sends the Start message to a button's object and returns its Button, which lets a test store
 * preferences first and then read the lock state.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    MainMenuScript menu;
    ModeButton[] modes;
    LevelButton[] levels;

    public MenuTests()
    {
        PlayerPrefs.DeleteAll();
        (menu, modes, levels) = Program.Scene();
    }

    static Button Start(MonoBehaviour script)
    {
        script.gameObject.SendMessage("Start");
        return script.GetComponent<Button>();
    }

    [Fact]
    public void LevelsOpenInTurnAndShowStars()
    {
        // Index 4 holds null, so the loop expects Stars[n] for 0 to 3 stars and no sprite for 4.
        Sprite[] sprites = [.. Program.Stars, null];
        for (var stars = 4; stars >= 0; stars--)
        {
            PlayerPrefs.SetInt("Level_Stars_1", stars);
            Assert.True(Start(levels[0]).interactable);
            Assert.Same(sprites[stars], levels[0].StarsEarnedImage.sprite);
        }
        // One cleared level unlocks level 2 only, and level 3 must stay locked with its number and
        // star image hidden.
        PlayerPrefs.SetInt("LevelsCleared", 1);
        Assert.True(Start(levels[1]).interactable);
        Assert.Equal("2", levels[1].Number.text);
        Assert.False(Start(levels[2]).interactable || levels[2].Number.gameObject.activeSelf || levels[2].StarsEarnedImage.gameObject.activeSelf);
    }

    [Fact]
    public void LevelClickLoadsItsScene()
    {
        // With nothing cleared, level 2 is locked and its click loads nothing, while level 1 loads
        // scene 1.
        Start(levels[1]).Click();
        Assert.Null(SceneManager.LoadedScene);
        Start(levels[0]).Click();
        Assert.Equal(1, SceneManager.LoadedScene);
    }

    [Fact]
    public void ModeOpensOnUpdateOnceStarsSuffice()
    {
        // Mode 1 needs 3 stars and none are stored, so Start leaves it locked; storing 3 and
        // sending Update must unlock it and hide the requirement text.
        var button = Start(modes[1]);
        Assert.False(button.interactable);
        Assert.Equal("3", modes[1].StarsRequiredText.text);
        PlayerPrefs.SetInt("Stars", 3);
        modes[1].gameObject.SendMessage("Update");
        Assert.True(button.interactable && !modes[1].StarsRequiredText.gameObject.activeSelf);
    }

    [Fact]
    public void ModeClickOpensItsLevelSelect()
    {
        PlayerPrefs.SetInt("Stars", 3);
        Start(modes[1]).Click();
        Assert.True(menu.LevelSelects[1].activeSelf && !menu.LevelSelects[0].activeSelf);
    }

    /// <summary>
    /// Carries Prefab with no name, whose Name must read back as null.
    /// </summary>
    [Prefab] class Unnamed { }

    [Fact]
    public void PrefabNameReadsBack()
    {
        Assert.Equal("MainMenu", typeof(Program).GetCustomAttribute<PrefabAttribute>().Name);
        Assert.Null(typeof(Unnamed).GetCustomAttribute<PrefabAttribute>().Name);
    }
}
