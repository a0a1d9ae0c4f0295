/*
 * Exercises the menu scene, level 0, through the same harness. Taps go with the touch start and
 * clicks with the keyboard-and-mouse start. The assertions read shown GUI objects, textures,
 * Application.loadedLevel, saved PlayerPrefs and logged lines, which Play.Lines picks out by their
 * leading text. Seeded TimeRating values decide which level buttons respond and which star badge
 * textures appear.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The main menu, the level select with its star badges, and the banner buttons.</summary>
public class MenuTests
{
    [Fact]
    public void PlayShowsTheLevelSelectAfterItsWaitBackAndEscapeReturnAndEscapeQuits()
    {
        Play.Start(0);
        // Right after the tap the menu is still shown, and the level select replaces it only after
        // a short wait.
        Play.Run("tap playButton");
        Assert.True(Play.Shown("menuGUI"));
        Play.Run("wait 0.1");
        Assert.True(Play.Shown("selectGUI"));
        Assert.False(Play.Shown("menuGUI"));
        Play.Run("tap backButton");
        Assert.True(Play.Shown("menuGUI"));
        // Escape on the level select goes back to the menu without quitting, and a second Escape
        // on the menu quits.
        Play.Run("tap playButton", "wait 0.2", "key Escape");
        Assert.True(Play.Shown("menuGUI"));
        Assert.False(Engine.quit);
        Play.Run("key Escape");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void MoreGamesOpensTheStorePageFromEveryMenu()
    {
        var urls = new List<string>();
        Play.Start(0);
        Play.Run("tap moreGamesButton", "tap playButton", "wait 0.2", "tap moreGamesSelectButton");
        urls.AddRange(Play.Lines("open URL"));
        Play.Start(1);
        // Escape in a level opens the pause screen. After resuming, waiting past the 60 s limit
        // reaches the fail screen and its more-games button.
        Play.Run("key Escape", "tap pauseMoreGames", "tap resume", "wait 60.1", "tap moreGamesFail");
        urls.AddRange(Play.Lines("open URL"));
        const string menu = "open URL https://play.google.com/store/apps/developer?id=ExampleGames";
        const string level = "open URL https://play.google.com/store/apps/developer?id=BrisaTec.com";
        // The two menu buttons open one store page and the two in-level buttons open another, one
        // line per tap.
        Assert.Equal(new[] { menu, menu, level, level }, urls);
    }

    [Fact]
    public void AnUnlockedLevelLoadsByTouchAndByMouseAndALockedOrHiddenOneIgnoresTheTap()
    {
        Play.Start(0, ("TimeRating1", 45f));
        // A level tap before the select screen is shown does nothing, and the locked third level
        // ignores its tap, so level 0 stays loaded.
        Play.Run("tap levelFirst", "tap playButton", "wait 0.2", "tap levelThird");
        Assert.Equal(0, Application.loadedLevel);
        Play.Run("tap levelSecond");
        Assert.Equal("Level2", PlayerPrefs.GetString("LoadingLevel"));
        // A level is reached by way of an ad scene and a loading scene, with LoadingLevel naming
        // the target.
        Assert.Equal(new[] { "scene 0 Menu", "scene 22 LevelStartAd", "scene 21 Loading", "scene 2 Level2" }, Play.Lines("scene"));

        Play.Start(true, 0, ("TimeRating1", 45f));
        Play.Run("click playButton", "wait 0.2", "click levelThird");
        Assert.Equal(0, Application.loadedLevel);
        Play.Run("click levelSecond");
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void LevelUnlockBandsTakeTheirLowerEdgeAndNotTheirUpperEdge()
    {
        // Each level is gated by the rating of the one before it, for example level 5 by
        // TimeRating4. The lower-edge value unlocks it, while a value one below that level's time
        // limit does not.
        var cases = new[]
        {
            ("levelSecond", "TimeRating1", 40f, true), ("levelSecond", "TimeRating1", 59f, false),
            ("levelThird", "TimeRating2", 80f, true), ("levelThird", "TimeRating2", 119f, false),
            ("levelFifth", "TimeRating4", 100f, true), ("levelFifth", "TimeRating4", 139f, false),
            ("levelTwelve", "TimeRating11", 100f, true), ("levelTwelve", "TimeRating11", 159f, false),
        };
        foreach (var (button, rating, value, loads) in cases)
        {
            Play.Start(0, (rating, value));
            Play.Run("tap playButton", "wait 0.2", "tap " + button);
            // The message names the case, so a failure in the loop points to its exact row.
            Assert.True(loads == (Application.loadedLevel != 0), $"{button} at {rating} {value}");
        }
    }

    [Fact]
    public void StarBadgesFollowTheRatingsDownTheUnlockChain()
    {
        // TimeRating3 is unset, so the third badge shows zero stars and the fourth button keeps
        // its plain texture, even though TimeRating4 is set.
        Play.Start(0, ("TimeRating1", 50f), ("TimeRating2", 70f), ("TimeRating4", 20f));
        Play.Run("tap playButton", "wait 0.2");
        var badges = new[] { "levelFirst", "levelSecond", "levelThird", "levelForth" };
        Assert.Equal(new[] { "level_1_3", "level_2_3", "level_3_0", "levelForth" }, badges.Select(Play.Texture));
        PlayerPrefs.SetFloat("TimeRating1", 20);
        PlayerPrefs.SetFloat("TimeRating2", 5);
        // The badges are read again while the select screen stays open, so they follow changed
        // ratings without reopening it.
        Play.Run("wait 0.05");
        Assert.Equal(new[] { "level_1_2", "level_2_1" }, badges.Take(2).Select(Play.Texture));
    }

    [Fact]
    public void EachBannerButtonAsksTheBannerPluginWithItsValues()
    {
        Play.Start(0);
        Play.Run("click clickToShowBanner", "click clickToHideBanner", "click clickToShowMargin",
            "click clickToShowMarginAndThenAlign", "click clickToShowRules");
        // Five clicks log six lines, so one button makes two plugin calls, a margin setting
        // followed by an alignment rule.
        Assert.Equal(new[]
        {
            "ad: banner shown", "ad: banner hidden", "ad: banner margins 0.3 0.3", "ad: banner margins 0.1 0",
            "ad: banner rules ALIGN_PARENT_BOTTOM", "ad: banner rules ALIGN_PARENT_LEFT CENTER_VERTICAL",
        }, Play.Lines("ad:"));
        Assert.Equal("288 162", Play.Text("clickToShowBanner"));
    }
}
