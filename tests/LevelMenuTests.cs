/*
 * Drives a level scene with Play commands and checks which GUI objects are active and which scenes
 * load. Escape pauses the game. Retry goes back through scenes 22 and 21 to the same level, and
 * select loads scene 0. A win shows next only for a passing rating, and next loads the following
 * level or, after scene 20, the menu.
 */
using UnityEngine;
using Xunit;

/// <summary>The in-level pause, win and fail menus (GUI) and the win screen's score (WinScore).</summary>
public class LevelMenuTests
{
    [Fact]
    public void ThePauseMenuResumesRetriesAndSelects()
    {
        Play.Start(1, ("LoadingLevel", "Level1"));
        Play.Run("key Escape");
        Assert.True(Play.Shown("pauseGUI"));
        Assert.False(Play.Shown("gameplayGUI"));
        Play.Run("tap resume");
        Assert.False(Play.Shown("pauseGUI"));
        Assert.True(Play.Shown("gameplayGUI"));
        Play.Run("key Escape", "tap pauseRetry");
        Assert.Equal(new[] { "scene 1 Level1", "scene 22 LevelStartAd", "scene 21 Loading", "scene 1 Level1" }, Play.Lines("scene"));
        Assert.False(MovingPhone.isPaused);
        Play.Run("key Escape", "tap pauseSelect");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(1, MovingPhone.pauseNumbers);
    }

    [Fact]
    public void NextShowsOnlyForAPassingRatingAndLoadsTheNextLevelOrAfterTheLastTheMenu()
    {
        Play.Start(1);
        // Waiting 18 of the 60 seconds first still wins, but with a rating too low for next.
        Play.Run("wait 18", "hold gasPedal 2", "wait 3");
        Assert.True(MovingPhone.win);
        Assert.False(Play.Shown("next"));

        Play.Start(1);
        Play.Run("hold gasPedal 2", "wait 3");
        Assert.True(Play.Shown("next"));
        Play.Run("tap next");
        Assert.Equal("Level2", PlayerPrefs.GetString("LoadingLevel"));
        Assert.Equal("Level2", Application.loadedLevelName);

        // Scene 20 is the last level, so next goes to the menu at scene 0.
        Play.Start(20);
        Play.Run("hold gasPedal 2", "wait 3", "tap next");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void RetryAndSelectClearTheRoundAndLoadTheirScenes()
    {
        Play.Start(1, ("LoadingLevel", "Level1"));
        Play.Run("hold gasPedal 2", "wait 3", "tap retry");
        Assert.Equal(new[] { "scene 1 Level1", "scene 22 LevelStartAd", "scene 21 Loading", "scene 1 Level1" }, Play.Lines("scene"));
        Assert.Equal(0, MovingPhone.wheels);
        Assert.True(Play.Shown("gameplayGUI"));

        // Waiting past the 60-second clock set in Play.Start fails the round.
        Play.Run("wait 60.1", "tap selectFail");
        Assert.Equal(0, Application.loadedLevel);
        Assert.False(MovingPhone.fail);
    }

    [Fact]
    public void TheWinScreenShowsTheTimeLeftAndTheLoadedLevelsRating()
    {
        Play.Start(2);
        Play.Run("hold gasPedal 2", "wait 3");
        Assert.Equal("level_2_3", Play.Texture("level"));
        // The "0" format rounds the time left to whole seconds.
        Assert.Equal(MovingPhone.time.ToString("0"), Play.Text("winTimer"));
    }
}
