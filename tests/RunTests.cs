/*
 * Drives runs in Gameplay: a tap at x 0.25 turns, one at 0.75 jumps, and Follow steers along the
 * laid blocks while the checks read score, positions, PlayerPrefs and the log.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RunTests : Play
{
    [Fact]
    public void TurnFlipsTheAxisAndJumpKeepsIt()
    {
        Open("Gameplay");
        Do("wait 0.1");
        float camera = Find("Main Camera").transform.position.x, menu = Find("menu").transform.position.y;
        Do("tap 0.5 0.3");
        Vector3 start = BallAt;
        Do("wait 0.05");
        Assert.True(BallAt.x > start.x);
        Assert.Equal(start.z, BallAt.z);

        // A downward velocity is set first so the turn can be seen to clear it; the turn also adds
        // one point and yaws the hero by -90.
        Find("Ball").GetComponent<Rigidbody>().velocity = new Vector3(0, -3, 0);
        float facing = Find("Ball").GetComponent<Ball>().hero.transform.eulerAngles.y;
        Do("tap 0.25 0.5");
        Assert.Equal(1, Ball.Score);
        Assert.Equal(Vector3.zero, Find("Ball").GetComponent<Rigidbody>().velocity);
        Assert.Equal(facing - 90, Find("Ball").GetComponent<Ball>().hero.transform.eulerAngles.y);
        start = BallAt;
        Do("wait 0");
        Assert.True(BallAt.z > start.z);

        // A jump adds two points (1 to 3), lifts the ball by more than 0.8 and keeps it heading
        // along z, while the camera and the menu panel follow.
        float y = BallAt.y;
        Do("tap 0.75 0.5");
        Assert.Equal(3, Ball.Score);
        Assert.True(BallAt.y > y + 0.8f);
        start = BallAt;
        Do("wait 0");
        Assert.True(BallAt.z > start.z);
        Assert.Equal(start.x, BallAt.x);
        Assert.Equal("3", Text("curScore"));
        Assert.True(Find("Main Camera").transform.position.x > camera);
        Assert.True(Find("menu").transform.position.y < menu);
    }

    [Fact]
    public void SpawnerKeepsBlocksAheadAndBlocksRunOntoSinkAndGo()
    {
        Open("Gameplay");
        Do("wait 0.1");
        // With seed 7 from Open, the spawner has laid 20 blocks, one to nine of them showing a
        // diamond.
        Assert.Equal(20, spawner.Counter);
        var laid = Engine.objects.Where(o => o.GetComponent<Blocks>() != null).ToList();
        Assert.Equal(20, laid.Count);
        int diamonds = laid.Count(b => b.GetComponent<Blocks>().Diamond.activeSelf);
        Assert.InRange(diamonds, 1, 9);

        Do("tap 0.5 0.3");
        Follow(1, () => false);
        Assert.Equal(2, Ball.Phase);
        Assert.True(BallAt.y > 2);
        // The first laid block sinks below 2.5 while the ball runs on, and 1.5 s later it is
        // destroyed, so its implicit bool turns false.
        GameObject first = laid[0];
        Assert.True(first.transform.position.y < 2.5f);
        Follow(1.5f, () => false);
        Assert.False(first);
        Assert.False(Logged("sound: game_over"));
        Assert.Contains(Engine.objects, o => o.GetComponent<Blocks>() != null && !laid.Contains(o));
    }

    [Fact]
    public void DiamondGivesScoreAndMoneyWithSparkleAndDigit()
    {
        Open("Gameplay");
        Do("tap 0.5 0.3");
        int score = 0;
        // The score is recorded every frame until money appears, so the diamond frame must add
        // exactly 2 over the last recorded score.
        Follow(20, () => { if (PlayerPrefs.GetInt("MYMONEY") > 0) return true; score = Ball.Score; return false; });
        Assert.Equal(1, PlayerPrefs.GetInt("MYMONEY"));
        Assert.Equal("x1", Text("money"));
        Assert.Equal(score + 2, Ball.Score);
        // The +1 digit is a child of the block whose diamond sparkle is on; it rises on the next
        // frame and is destroyed within 2 s.
        GameObject digit = Engine.objects.First(o => o.name == "Cifra" && o.activeSelf);
        Assert.Equal("+1", digit.GetComponent<TextMesh>().text);
        Assert.True(digit.transform.parent.GetComponent<Blocks>().Diamond.GetComponent<Diamond>().Particule.activeSelf);
        float rise = digit.transform.localPosition.y;
        Do("wait 0");
        Assert.True(Logged("sound: diamond"));
        Assert.True(digit.transform.localPosition.y > rise);
        Follow(2, () => false);
        Assert.False(digit);
    }

    [Fact]
    public void EachFiftyPointsBringsANewColourEvenWhenJumpedOver()
    {
        Open("Gameplay");
        Do("tap 0.5 0.3");
        Ball ball = Find("Ball").GetComponent<Ball>();
        Color before = Find("Directional Light").GetComponent<Light>().color;
        // A score of 48 plus a jump's 2 lands on 50, which brings a light colour taken from
        // ball.colors and the new_color sound.
        Ball.Score = 48;
        Do("tap 0.75 0.5");
        Assert.Equal(50, Ball.Score);
        Do("wait 0");
        Color first = Find("Directional Light").GetComponent<Light>().color;
        Assert.NotEqual(before, first);
        Assert.Contains(first, ball.colors);
        Assert.True(Logged("sound: new_color"));

        // 99 plus 2 skips over 100 yet still changes the colour once, and no further cue follows
        // in the next 0.2 s.
        Ball.Score = 99;
        Do("tap 0.75 0.5", "wait 0");
        Assert.Equal(101, Ball.Score);
        Assert.Equal(2, Count("sound: new_color"));
        Do("wait 0.2");
        Assert.Equal(2, Count("sound: new_color"));
    }

    [Fact]
    public void FallingEndsTheRunAndReportsTheAchievementsReached()
    {
        Open("Gameplay");
        // Best 130 and 999 games played are set before the fall, so achievements 0, 1 and 5 are
        // reported and 2 is not.
        PlayerPrefs.SetInt("best", 130);
        PlayerPrefs.SetInt("gameplayed", 999);
        Do("wait 0.1");
        Die();
        Assert.True(Logged("DEAD!"));
        Assert.True(Logged("sound: game_over"));
        Social.ShowAchievementsUI();
        Assert.True(Logged(IDs.AchievementsID_0));
        Assert.True(Logged(IDs.AchievementsID_1));
        Assert.False(Logged(IDs.AchievementsID_2));
        Assert.True(Logged(IDs.AchievementsID_5));

        // Two seconds after death the Last panel sits at x 0, time is frozen, and the lower run
        // score leaves best at 130.
        Do("wait 2");
        Assert.Equal(0, Find("Last").transform.localPosition.x);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("" + Ball.Score, Text("score"));
        Assert.Equal("BEST: 130", Text("best"));
    }

    [Fact]
    public void NewBestIsSavedWithTheHighScoreSound()
    {
        Open("Gameplay");
        Do("wait 0.1");
        Engine.log.Clear();
        Die();
        Do("wait 0.1");
        Assert.True(Ball.Score > 0 || PlayerPrefs.GetInt("best") == 0);
        Assert.Equal(Ball.Score, PlayerPrefs.GetInt("best"));
        Assert.True(Logged("sound: highscore"));
        Assert.Equal("BEST: " + Ball.Score, Text("best"));
    }
}
