// One test a job of the game, through the host's scene, frames and handlers. Engine state is
// static, so every test is in this one class, which xunit runs one test at a time.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    /// <summary>
    /// Collects everything the stubs print (sounds, ads, sign-in, achievements, opened links), so
    /// the tests check behaviour by searching this text.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    /// <summary>
    /// xunit builds a new instance for each test, so this runs before every test: it wipes the
    /// saved prefs file, restores a timeScale that a paused test can leave at 0, and sends Console
    /// to this test's own writer.
    /// </summary>
    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Console.SetOut(output);
    }

    /// <summary>
    /// Looked up on each use because every launch clears the scene and builds a new MainScript, so
    /// a kept reference would point at the previous launch's script.
    /// </summary>
    static MainScript Game => GameObject.Find("Game").GetComponent<MainScript>();
    /// <summary>
    /// Gives the black buttons among the four starting at first; Print shows buttons 1–4 as the
    /// bottom row, so Black(5) is the second row from the bottom, the one the tests tap.
    /// </summary>
    static int[] Black(int first) => Enumerable.Range(first, 4).Where(i => Program.Tile(i) == "BlackS").ToArray();
    static string Sprite(string name) => GameObject.Find(name).GetComponent<Image>().sprite.name;

    /// <summary>
    /// Each line also runs one frame, so a list of taps spans several 0.02 s frames of game time.
    /// </summary>
    static void Run(params string[] lines)
    {
        foreach (var line in lines) Program.Run(line);
    }

    /// <summary>
    /// Taps every black tile of the row at buttons 5–8, then "wait 0.06" runs 0.06 / 0.02 = 3
    /// frames plus the one each Run adds, giving the cleared row time to move down.
    /// </summary>
    static void ClearRow()
    {
        foreach (int i in Black(5)) Run("Button" + i + "Click");
        Run("wait 0.06");
    }

    /// <summary>
    /// Prefs are written before the scene is built so MainScript reads them at Awake and Start;
    /// keys not given stay missing, because the constructor deleted them all.
    /// </summary>
    static void Launch(params (string key, int value)[] prefs)
    {
        foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
        Program.Launch();
    }

    [Fact]
    public void FirstLaunchSetsDefaultsSignsInShowsAnAdAndLaysOutTheGrid()
    {
        Launch();
        Assert.Equal(new[] { 9999, 9999, 1, 1, 1 }, new[] { "HighScoreEasy", "HighScoreHard", "BaiChon", "PlayGame", "SoLanPlay" }.Select(PlayerPrefs.GetInt));
        Assert.Contains("signed in", output.ToString());
        Assert.Contains("ad: banner", output.ToString());
        Assert.Equal("CanvasStart", Program.Shown());
        Assert.Equal(("BEST EASY: 9999", "BEST HARD: 9999"), (Program.TextOf("EasyGO"), Program.TextOf("HardGO")));
        Assert.Equal(new[] { 6 }, Black(5));
        Assert.Single(Black(9));
        Assert.Single(Black(13));
        // With no saved choice the first song is used, and 218 is its DoDaiBai.
        Assert.Equal(218, Game.DoDaiBai);

        // Prefs are kept between launches within one test, so this is a second launch with a
        // stored count.
        Launch(("SoLanPlay", 2));
        Assert.Contains("ad: interstitial", output.ToString());
    }

    [Fact]
    public void EasyHidesTheCoverAndHardShowsIt()
    {
        Launch();
        Run("EasyClick");
        Assert.Equal("CanvasPlay CanvasGuide CanvasNen", Program.Shown());
        Launch();
        Run("HardClick");
        Assert.Equal("CanvasChe CanvasPlay CanvasGuide CanvasNen", Program.Shown());
    }

    [Fact]
    public void AChosenSongIsStoredAndLoadedAtTheNextLaunch()
    {
        Launch();
        Run("MoreSongClick");
        Assert.Contains("CanvasSong", Program.Shown());
        Run("Button3CC");
        Assert.DoesNotContain("CanvasSong", Program.Shown());
        Assert.Equal((3, 410), (PlayerPrefs.GetInt("BaiChon"), Game.DoDaiBai));
        Launch();
        Assert.Equal(410, Game.DoDaiBai);
    }

    [Fact]
    public void ClearedRowsSoundTheirNotesAndMoveDown()
    {
        Launch();
        Run("EasyClick", "Button6Click");
        Assert.Equal("BlueS", Program.Tile(6));
        int next = Black(9)[0];
        Run("wait 0.06");
        // The tapped row has moved down to buttons 1–4, and the row read from 9–12 before the wait
        // now sits four buttons lower.
        Assert.Equal(("BlueS", "BlackS"), (Program.Tile(2), Program.Tile(next - 4)));
        Assert.Contains("sound: E5", output.ToString());
        Assert.Equal(2, Black(13).Length); // song 1's fourth row is "Hu"
        ClearRow();
        ClearRow();
        // The fourth row has two black tiles, so one tap leaves one of them black.
        Run("Button" + Black(5)[0] + "Click");
        Assert.Single(Black(5));
        Run("Button" + Black(5)[0] + "Click", "wait 0.06");
        // Four rows cleared: the first row, the two ClearRow calls and the two-tile row.
        Assert.Equal(4, Game.BienChay);
        Assert.Contains("sound: G#5", output.ToString());
        Assert.False(Game.KetThuc);
    }

    [Fact]
    public void FinishingASongSetsTheBestOnlyWhenTheScoreIsLower()
    {
        Launch(("BaiChon", 7));
        Run("EasyClick");
        while (!Game.KetThuc) ClearRow();
        Assert.Equal(("FINISH!", "GreenS"), (Program.TextOf("TextGO"), Sprite("ImageGO")));
        // The best is kept as a lower-is-better number, and the score text shows the value just
        // stored.
        Assert.Equal(PlayerPrefs.GetInt("HighScoreEasy").ToString(), Program.TextOf("ScoreGO"));
        Assert.True(PlayerPrefs.GetInt("HighScoreEasy") < 9999);
        Assert.Contains("sound: high score", output.ToString());
        Assert.DoesNotContain("CanvasGO", Program.Shown());
        // The end canvas comes up only after a delay; "wait 1" gives 50 frames plus one.
        Run("wait 1");
        Assert.Equal("CanvasGO", Program.Shown());

        // A best of 0 cannot be beaten, so this finish plays "finish" rather than "high score" and
        // leaves 0 stored; BaiChon 7 is still saved from the first launch.
        Launch(("HighScoreHard", 0));
        Run("HardClick");
        while (!Game.KetThuc) ClearRow();
        Assert.Contains("sound: finish", output.ToString());
        Assert.Equal(0, PlayerPrefs.GetInt("HighScoreHard"));
    }

    [Fact]
    public void AWrongTapOrAHalfTappedRowEndsTheGame()
    {
        // Two ways to fail on the first row, whose only black tile is 6: a tap on white button 5,
        // or a second tap on 6.
        foreach (var wrong in new Action[] { () => Run("Button5Click"), () => Run("Button6Click", "Button6Click") })
        {
            Launch();
            Run("EasyClick");
            wrong();
            Assert.Equal(("FAIL!", "0%"), (Program.TextOf("TextGO"), Program.TextOf("ScoreGO")));
            Assert.Contains("sound: fail", output.ToString());
            // Ten frames are sampled one by one because the red tile blinks, so any single frame
            // may not show it.
            var blinks = Enumerable.Range(0, 10).Select(_ => { Run("wait 0.02"); return Program.Tile(5) + Program.Tile(6); }).ToList();
            Assert.Contains(blinks, tiles => tiles.Contains("RedS"));
            Assert.DoesNotContain("CanvasGO", Program.Shown());
            Run("wait 1");
            Assert.Equal(("CanvasGO", 0), (Program.Shown(), Game.BienChay)); // the row cleared just before stays put
        }

        Launch();
        Run("EasyClick");
        for (int row = 0; row < 3; row++) ClearRow();
        // Three rows cleared, then only one tap on the two-tile row; after 0.2 s (10 frames plus
        // one) the game ends.
        Run("Button" + Black(5)[0] + "Click", "wait 0.2");
        Assert.True(Game.KetThuc);
        // The score text uses integer division: 300 / 218 is 1, so the text is "1%".
        Assert.Equal(300 / 218 + "%", Program.TextOf("ScoreGO"));

        // A white tap between the two taps of a two-tile row ends the game once, not again when the window expires.
        Launch();
        Run("EasyClick");
        for (int row = 0; row < 3; row++) ClearRow();
        // The white button of the two-tile row, used as the wrong tap between its two black taps.
        int white = Enumerable.Range(5, 4).First(i => Program.Tile(i) == "WhiteS");
        // Drops earlier output so that only the fail sounds of this attempt are counted.
        output.GetStringBuilder().Clear();
        Run("Button" + Black(5)[0] + "Click", "Button" + white + "Click", "wait 0.2");
        // Splitting on the text gives one more piece than it has occurrences.
        Assert.Equal(1, output.ToString().Split("sound: fail").Length - 1);
    }

    [Fact]
    public void EscapePausesAndEscapeOrResumeGoesOn()
    {
        Launch();
        Run("EasyClick", "Button6Click", "Escape");
        Assert.Contains("CanvasQuit", Program.Shown());
        float paused = Time.time;
        // Frame adds FrameSeconds times timeScale, so an unchanged Time.time shows the pause set
        // timeScale to 0.
        Run("wait 1");
        Assert.Equal((paused, 0), (Time.time, Game.BienChay)); // the cleared row waits too
        // A second Escape resumes; the wait gives the cleared row frames to move and be counted.
        Run("Escape", "wait 0.06");
        Assert.DoesNotContain("CanvasQuit", Program.Shown());
        Assert.Equal(1, Game.BienChay);
        Run("Escape", "ResumeClick");
        Assert.DoesNotContain("CanvasQuit", Program.Shown());
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void PlayAgainCountsANewLaunchAndKeepsTheBests()
    {
        Launch(("HighScoreEasy", 500));
        Run("EasyClick", "Button6Click", "wait 0.06", "Escape", "RePlayClick");
        // RePlayClick launches again: the count, started at 1 by the first launch, becomes 2, and
        // timeScale is back to 1 though the game was paused.
        Assert.Equal((2, 1f, 0), (PlayerPrefs.GetInt("SoLanPlay"), Time.timeScale, Game.BienChay));
        // One banner for each launch.
        Assert.Equal(2, output.ToString().Split("ad: banner").Length - 1);
        Assert.Equal("CanvasStart", Program.Shown());
        Assert.Equal(new[] { 6 }, Black(5));
        Assert.Equal("BEST EASY: 500", Program.TextOf("EasyGO"));
    }

    [Fact]
    public void HomeQuits()
    {
        bool quit = false;
        Application.quitting += () => quit = true;
        Launch();
        Run("HomeClick");
        Assert.True(quit);
    }

    [Fact]
    public void LeaderboardSignsInAndReportsBothBests()
    {
        // With PlayGame 0 the launch does not sign in, which the next line checks.
        Launch(("PlayGame", 0), ("HighScoreEasy", 321), ("HighScoreHard", 654));
        Assert.DoesNotContain("signed in", output.ToString());
        Run("TopClick");
        Assert.Equal((1, "PlayGameGachS"), (PlayerPrefs.GetInt("PlayGame"), Sprite("ButtonPlayGame")));
        Assert.Contains("signed in", output.ToString());
        // These lines come from the stub's leaderboard printing each score reported to it, so both
        // bests were sent with their board ids.
        Assert.Contains("leaderboard: " + GPGIds.leaderboard_easy_mode_jb + " 321", output.ToString());
        Assert.Contains("leaderboard: " + GPGIds.leaderboard_hard_mode_jb + " 654", output.ToString());
    }

    [Fact]
    public void PlayGameButtonTogglesSignIn()
    {
        Launch(("PlayGame", 0));
        Assert.Equal("PlayGameS", Sprite("ButtonPlayGame"));
        Run("PlayGameClick");
        Assert.Equal((1, "PlayGameGachS"), (PlayerPrefs.GetInt("PlayGame"), Sprite("ButtonPlayGame")));
        Assert.Contains("signed in", output.ToString());
        Run("PlayGameClick");
        Assert.Equal((0, "PlayGameS"), (PlayerPrefs.GetInt("PlayGame"), Sprite("ButtonPlayGame")));
    }

    [Fact]
    public void EachLaunchAchievementIsReportedOnce()
    {
        var ids = new[] { GPGIds.achievement_play_10_games, GPGIds.achievement_play_100_games, GPGIds.achievement_play_200_games, GPGIds.achievement_play_300_games, GPGIds.achievement_play_500_games };
        // 9 is below the first threshold, so no achievement is reported.
        Launch(("SoLanPlay", 9));
        Assert.DoesNotContain("achievement", output.ToString());
        // 501 passes no new threshold, so six launches give five reports.
        foreach (int count in new[] { 10, 100, 200, 300, 500, 501 }) Launch(("SoLanPlay", count));
        // TrimEnd removes the carriage return left by splitting on '\n' where the line ending is
        // two characters.
        Assert.Equal(ids.Select(id => "achievement: " + id + " 100%"), output.ToString().Split('\n').Where(l => l.StartsWith("achievement")).Select(l => l.TrimEnd()));
    }

    [Fact]
    public void ShareSendsTheTextThroughTheChooser()
    {
        Launch();
        Run("ShareClick");
        // The printed intent lists its class, constructor arguments and every call made on it, so
        // each part below can be found in this one line.
        var line = output.ToString().Split('\n').Single(l => l.StartsWith("android: startActivity"));
        foreach (var part in new[] { "createChooser(", "ACTION_SEND", "setType(text/plain)", "EXTRA_SUBJECT", "EXTRA_TEXT, Get ", ", Share Via)" }) Assert.Contains(part, line);
    }

    [Fact]
    public void RateAndMoreGamesOpenTheStore()
    {
        Launch();
        Run("RateClick", "MoreGameClick");
        Assert.Contains("open: market://details?id=YOUR_APP_ID", output.ToString());
        Assert.Contains("open: https://play.google.com/store/apps/developer?id=YOUR_DEVELOPER_ID", output.ToString());
    }
}
