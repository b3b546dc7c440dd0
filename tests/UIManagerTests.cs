/*
 * Tests UIManager's menu handlers on scenes that Program.Begin loads and builds. Each test starts
 * at build scene 0, but PlayerPrefs, LevelManager.level and UIManager.pause are static, and scene
 * loads do not reset them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// the menus' handlers, on the scenes as the example host loads and builds them
/// </summary>
public class UIManagerTests
{
    public UIManagerTests() => Program.Begin();

    [Fact]
    public void GOPLayGOLevelAndRestartLoadTheirScenes()
    {
        Program.ui.GOLevel();
        Assert.Equal("Level", SceneManager.GetActiveScene().name);

        UIManager before = Program.ui;
        Program.ui.restart();
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        // Each load builds new objects, so the handler now lives on a new UIManager.
        Assert.NotSame(before, Program.ui);

        Program.ui.GOPLay();
        Assert.Equal("Play", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void SelectLAndNextSaveTheLevelThatGameHandsToLevelManager()
    {
        Program.ui.selectL(3);
        Assert.Equal(3, PlayerPrefs.GetInt("s"));
        Assert.Equal("Game", SceneManager.GetActiveScene().name);
        // Only the Game scene has a LevelManager, and its Awake copies "s" into level during the
        // build.
        Assert.Equal(3, LevelManager.level);

        PlayerPrefs.SetInt("le", 4);
        Program.ui.next();
        Assert.Equal(4, PlayerPrefs.GetInt("s"));
        Assert.Equal("Game", SceneManager.GetActiveScene().name);
        Assert.Equal(4, LevelManager.level);
    }

    [Fact]
    public void ResetLevelGoesBackToLevel1()
    {
        Program.ui.selectL(5);
        Program.ui.ResetLevel();
        Assert.Equal(1, PlayerPrefs.GetInt("le"));
        // The Level scene has no LevelManager, so no Awake overwrites level here.
        Assert.Equal(1, LevelManager.level);
        Assert.Equal("Level", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void PauseAndUnPauseSetTheFlagAndThePanelAndStartClearsTheFlag()
    {
        Program.ui.Pause();
        Assert.True(UIManager.pause);
        Assert.True(Program.ui.panelPause.activeSelf);

        Program.ui.UnPause();
        Assert.False(UIManager.pause);
        Assert.False(Program.ui.panelPause.activeSelf);

        Program.ui.Pause();
        // The flag is static and survives the reload; the new UIManager's Start must clear it.
        Program.ui.restart();
        Assert.False(UIManager.pause);
    }

    [Fact]
    public void TheLabelShowsTheLevel()
    {
        Program.ui.selectL(3);
        Assert.Equal("Level 3", Program.label.text);
    }
}
