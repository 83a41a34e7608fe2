/*
 * Ends runs with Die and checks what the game-over buttons, the Escape key and the ad turns write
 * to the log and to PlayerPrefs.
 */
using UnityEngine;
using Xunit;

public class GameOverTests : Play
{
    [Fact]
    public void GameOverButtonsShareRateAndMoreGamesAndTheBackKey()
    {
        Open("Gameplay");
        Do("wait 0.1");
        Die();
        Do("tap 0.5 0.46");
        Assert.True(Logged("share: Challenge Your Friends!"));
        Assert.True(Logged("'" + PlayerPrefs.GetInt("best") + "'"));
        Assert.True(Logged("https://play.google.com/store/apps/details?id=" + IDs.package_name));
        Do("tap 0.5 0.70");
        Assert.True(Logged("open: " + IDs.APP_URL));
        Do("tap 0.5 0.82");
        Assert.True(Logged("open: " + IDs.MoreGames));

        // Escape on the game-over screen replays without an ad: phase 1 again, ReplayNumber up by
        // exactly one and no ad line; a second Escape quits.
        int replay = PlayerPrefs.GetInt("ReplayNumber");
        Engine.log.Clear();
        Do("key Escape", "wait 0");
        Assert.Equal(1, Ball.Phase);
        Assert.Equal(replay + 1, PlayerPrefs.GetInt("ReplayNumber"));
        Assert.False(Logged("ad:"));
        Do("key Escape");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void TryAgainTakesTheAdTurnAndAnAdHoldsTheNextRunThreeSeconds()
    {
        Open("Intro");
        Do("wait 2.1");
        Die();
        Do("tap 0.5 0.58");
        Assert.True(Logged("ad: interstitial requested"));
        Assert.Equal(2, PlayerPrefs.GetInt("ReplayNumber"));

        // The second try shows the interstitial, and the next run is held: adonway1 reads WAIT 2
        // SECONDS! at 0.5 s, and adonway is gone by 3.1 s.
        Die();
        Do("tap 0.5 0.58", "wait 0");
        Assert.True(Logged("ad: interstitial shown"));
        Do("tap 0.5 0.3", "wait 0.5");
        Assert.Equal(1, Ball.Phase);
        Assert.Equal("WAIT 2 SECONDS!", Text("adonway1"));
        Do("wait 2.6");
        Assert.Null(Find("adonway"));

        // Starting from the launch value of 1, each of the four tries adds one, giving 5; the
        // later tries use the Unity ad, so the interstitial is shown only once.
        Die();
        Do("tap 0.5 0.58", "wait 0");
        Assert.Equal(2, Count("ad: interstitial requested"));
        Assert.True(Logged("ad: Unity ad ready"));
        Die();
        Do("tap 0.5 0.58");
        Assert.True(Logged("ad: Unity ad shown"));
        Assert.Equal(1, Count("ad: interstitial shown"));
        Assert.Equal(5, PlayerPrefs.GetInt("ReplayNumber"));
    }
}
