/*
 * Tests the Intro launch and the Gameplay menu: saved flags, the panel and tap-to-play animations,
 * the score labels, and the sound, leaderboard and achievements buttons at two screen sizes.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void LaunchSetsFlagsAndOpensTheGameAfterTwoSeconds()
    {
        Open("Intro");
        Do("wait 0");
        Assert.Equal(1, PlayerPrefs.GetInt("Login"));
        Assert.Equal(1, PlayerPrefs.GetInt("ReplayNumber"));
        Do("wait 1.9");
        Assert.Equal("Intro", Engine.scene);
        Do("wait 0.2");
        Assert.Equal("Gameplay", Engine.scene);
    }

    [Fact]
    public void MenuShowsTheTextsAndATapOnTheTopStartsTheRun()
    {
        Open("Gameplay");
        Do("wait 0");
        // Samples the panel height and the text alpha so that 0.2 s later the panel has risen and
        // the text has faded, and 3 s after that the alpha is back above 0.5.
        float panel = Find("menu").transform.position.y;
        float alpha = Find("tap to play").GetComponent<TextMesh>().color.a;
        Do("wait 0.2");
        Assert.True(Find("menu").transform.position.y > panel);
        Assert.True(Find("tap to play").GetComponent<TextMesh>().color.a < alpha);
        Do("wait 3");
        Assert.True(Find("tap to play").GetComponent<TextMesh>().color.a > 0.5f);
        Assert.Equal("BEST: 0", Text("best"));
        Assert.Equal("GAMES PLAYED: 1", Text("played"));
        Assert.Equal("x0", Text("money"));

        // The tap at 0.7 leaves the menu up in phase 1, while the one at 0.6 starts the run (phase
        // 2) with the swipe sound.
        Do("tap 0.5 0.7");
        Assert.Equal(1, Ball.Phase);
        Do("tap 0.5 0.6", "wait 0");
        Assert.Equal(2, Ball.Phase);
        Assert.True(Logged("sound: swipe"));
    }

    [Theory]
    [InlineData(480, 800, "tap 0.1 0.68")]
    [InlineData(768, 1024, "tap 0.17 0.69")]
    public void SoundButtonMutesAndKeepsTheCuesUntilSoundIsBack(int width, int height, string tap)
    {
        Open("Gameplay");
        Do("screen " + width + " " + height, "wait 0.1");
        Engine.log.Clear();
        // Sound 1 means muted: the first tap swaps SoundOn for SoundOff and plays no cue, and the
        // button cue sounds only after the second tap sets 0.
        Do(tap, "wait 0.1");
        Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
        Assert.True(Find("SoundOff").activeSelf);
        Assert.Null(Find("SoundOn"));
        Assert.False(Logged("sound:"));

        Do(tap, "wait 0");
        Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
        Assert.True(Find("SoundOn").activeSelf);
        Assert.Equal(1, Count("sound: button"));
    }

    [Theory]
    [InlineData(480, 800, "tap 0.75 0.74", "tap 0.92 0.68")]
    [InlineData(768, 1024, "tap 0.67 0.74", "tap 0.82 0.69")]
    public void LeaderboardGetsTheBestScoreAndAchievementsAreShown(int width, int height, string board, string achievements)
    {
        Open("Gameplay");
        // The best of 130 stored in PlayerPrefs is what reaches the leaderboard, and neither
        // button starts the run.
        PlayerPrefs.SetInt("best", 130);
        Do("screen " + width + " " + height, board);
        Assert.True(Logged("leaderboard:"));
        Assert.True(Logged(IDs.LEADERBOARD_ID + " 130"));
        Do(achievements);
        Assert.True(Logged("achievements:"));
        Assert.Equal(1, Ball.Phase);
    }

    [Fact]
    public void FpsLabelShowsTheSmoothedFrameTime()
    {
        Open("Gameplay");
        Do("wait 2");
        // 16.7 ms is 1000/60, the frame time at 60 fps.
        Assert.Contains("16.7 ms (60 fps)", Engine.shown);
    }

    [Fact]
    public void ClickOnA3DButtonPlaysTheButtonSound()
    {
        Open("Gameplay");
        Do("wait 0.1", "click icon", "wait 0");
        Assert.True(Logged("sound: button"));
    }
}
