/*
 * Checks the scripts in src/ by building their objects through Scenes, driving them with triggers
 * and timed frames, and reading back labels, fields, saved prefs and the loaded level.
 * PlayerPrefs, Time and Application are static and shared by every test; only PlayerPrefs is
 * cleared, so a test that checks loadedLevelName asserts it right after an action that sets it.
 */
using System.Collections.Generic;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class ScriptTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts with no saved level.
    /// </summary>
    public ScriptTests() => PlayerPrefs.DeleteAll();

    [Fact]
    public void BackgroundPicksEveryColourTheLastIncluded()
    {
        var colors = new[] { new Color(1, 0, 0), new Color(0, 1, 0), new Color(0, 0, 1) };
        var seen = new HashSet<Color>();
        // With three colours, the odds that 200 picks miss one are about 3 × (2/3)^200, near
        // 2e-35.
        for (int i = 0; i < 200; i++)
            seen.Add(Scenes.Background(colors).GetComponent<Renderer>().material.color);
        // Comparing whole sets also fails if any colour outside the list is picked.
        Assert.Equal(new HashSet<Color>(colors), seen);
    }

    [Fact]
    public void PlayAgainLoadsTheGame()
    {
        Scenes.Menu().playgame();
        Assert.Equal("Touchpad Camera", Application.loadedLevelName);
    }

    [Fact]
    public void ExitQuits()
    {
        Scenes.Menu().exit();
        Assert.False(Application.isPlaying);
    }

    [Fact]
    public void LevelIsReadBackAndSaved()
    {
        var player = Scenes.Player();
        var menu = Scenes.Menu();
        // Both expect level 1 although GetInt gives 0 for the missing key.
        Assert.Equal(("1", 1), (player.leveltxt.text, menu.level));
        PlayerPrefs.SetInt("level", 7);
        // New objects are expected to read the saved 7 when they wake.
        Assert.Equal((7, 7), (Scenes.Player().level, Scenes.Menu().level));
        (player.level, menu.level) = (8, 9);
        // A zero-length frame moves no time, so only Update's save of the level is checked.
        Scenes.Frame(player, 0);
        Assert.Equal(8, PlayerPrefs.GetInt("level"));
        // The menu saves as well, so its 9 overwrites the player's 8.
        Scenes.Frame(menu, 0);
        Assert.Equal(9, PlayerPrefs.GetInt("level"));
    }

    [Theory]
    [InlineData("puanver", "50")]
    [InlineData("puanver1", "50")]
    [InlineData("puanver2", "50")]
    [InlineData("puanver3", "50")]
    [InlineData("puanver4", "50")]
    [InlineData("puanver5", "50")]
    [InlineData("puanver6", "50")]
    [InlineData("puanver7", "50")]
    [InlineData("puanver8", "50")]
    [InlineData("puanver9", "50")]
    [InlineData("cubuk", "0")]
    public void PuanverTagsScoreFifty(string tag, string score)
    {
        var player = Scenes.Player();
        Scenes.Hit(player, tag);
        // The frame lets Update write the score label before it is read.
        Scenes.Frame(player, 0);
        Assert.Equal(score, player.Scoretxt.text);
    }

    [Fact]
    public void CountdownRunsOutToGameOver()
    {
        var player = Scenes.Player();
        Scenes.Frame(player, 0.6f);
        // After 0.6 s the label is expected to read 9 with a leading space.
        Assert.Equal(" 9", player.timetext.text);
        player.score = 100;
        // 10.1 s in all is expected to run the clock out, loading gameover and zeroing the score.
        Scenes.Frame(player, 9.5f);
        Assert.Equal(("gameover", 0), (Application.loadedLevelName, player.score));
    }

    [Fact]
    public void MilestonesShowPraiseForASecond()
    {
        var player = Scenes.Player();
        foreach (var (score, praise) in new[] { (5000, player.good), (10000, player.perfect), (15000, player.wonderful) })
        {
            player.score = score;
            Scenes.Frame(player, 0.5f);
            // Even after 0.5 s the clock reads 10, so the milestone's reset is expected to come
            // after that frame's countdown.
            Assert.Equal((true, 10f), (praise.activeSelf, player.timeLeft));
            Scenes.Frame(player, 0.5f);
            Assert.True(praise.activeSelf);
            Scenes.Frame(player, 0.5f);
            // After 1.5 s the praise is hidden again, and the clock reads 9: 10 minus the two
            // later 0.5 s frames.
            Assert.Equal((false, 9f), (praise.activeSelf, player.timeLeft));
        }
    }

    [Theory]
    [InlineData(6, 9f)]
    [InlineData(12, 8f)]
    [InlineData(100, 3f)]
    [InlineData(150, 3f)]
    [InlineData(200, 3f)]
    [InlineData(1000, 1.5f)]
    public void MilestoneSetsTheTimeForTheLevel(int level, float time)
    {
        var player = Scenes.Player();
        (player.level, player.score) = (level, 5000);
        // A zero-length frame leaves timeLeft exactly at the value the milestone sets: level 6
        // gives 9, 12 gives 8, 100 to 200 give 3, and 1000 gives 1.5.
        Scenes.Frame(player, 0);
        Assert.Equal(time, player.timeLeft);
    }

    [Fact]
    public void TwentyThousandRaisesTheLevel()
    {
        var player = Scenes.Player();
        player.score = 20000;
        Scenes.Frame(player, 0);
        // Reaching 20000 is expected to zero the score, raise level 1 to 2, save it and load
        // succes.
        Assert.Equal((0, 2, 2, "succes"), (player.score, player.level, PlayerPrefs.GetInt("level"), Application.loadedLevelName));
    }

    [Fact]
    public void BannerIsRequestedAndShown()
    {
        Scenes.Ad();
        // The banner is reached through BannerView.last, which the stub's constructor sets to the
        // newest banner.
        var banner = BannerView.last;
        Assert.Equal((AdSize.SmartBanner, AdPosition.Top, true), (banner.size, banner.position, banner.shown));
        Assert.NotNull(banner.request);
    }

    [Theory]
    [InlineData("cubuk", true)]
    [InlineData("puanver", false)]
    public void CubukPlaysTheGunshot(string tag, bool plays)
    {
        var player = Scenes.Player();
        Scenes.Hit(player, tag);
        var audio = player.GetComponent<AudioSource>();
        // The source must be playing sound's gunshot clip for a cubuk hit, and must not be playing
        // it for a puanver hit.
        Assert.Equal(plays, audio.isPlaying && audio.clip == player.GetComponent<sound>().gunshot);
    }
}
