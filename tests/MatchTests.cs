/*
 * Plays tournament matches through the Play runner and checks the printed output, the score text,
 * the panels and the saved prefs after goals, wins and losses. Each test sets prefs, loads
 * TournamentGame, scores with Score and then asserts.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The tournament match: goals, the goal count, winning and losing.
/// </summary>
public class MatchTests : Play
{
    /// <summary>
    /// Scores count goals into the named goal, one hit per goal with a 0.1-second wait after each,
    /// and joins what every round printed. RightGoal counts for YOU and LeftGoal for COMPUTER in
    /// the score text.
    /// </summary>
    string Score(string goal, int count)
    {
        string output = "";
        for (int i = 0; i < count; i++)
        {
            output += Run("hit Ball " + goal, "wait 0.1");
        }
        return output;
    }

    [Fact]
    public void TheThirdBlueGoalWinsWithThreeChosen()
    {
        PlayerPrefs.SetInt("GoalCount", 3);
        PlayerPrefs.SetInt("Level", 2);
        Run("scene TournamentGame", "wait 0.1");

        // The 3-second wait after the last goal leaves time for the loading screen to load, since
        // a load takes effect only at the end of a frame.
        string output = Score("RightGoal", 3) + Run("wait 3");

        Assert.Equal(3, PlayerPrefs.GetInt("Level"));
        Assert.Contains("Chartboost interstitial requested", output);
        Assert.Contains("scene TournamentLoadingScreen loaded", output);
        // No Authenticate call is made here, so no Social report is expected.
        Assert.DoesNotContain("Social.Report", output);
    }

    [Fact]
    public void AnUnsetCountEndsAtThreeAndNoLimitGoesPastFive()
    {
        // GoalCount is unset, so PlayerPrefs.GetInt reads 0, and the match still ends after three
        // goals.
        Run("scene TournamentGame", "wait 0.1");
        Assert.Contains("scene TournamentLoadingScreen loaded", Score("RightGoal", 3) + Run("wait 3"));

        // 100 is the value the settings save for no limit, and six goals leave the match running.
        PlayerPrefs.SetInt("GoalCount", 100);
        Run("scene TournamentGame", "wait 0.1");
        string output = Score("RightGoal", 6) + Run("wait 3");

        Assert.Equal(" COMPUTER 0 : 6 YOU ", Get<Text>("Score").text);
        Assert.DoesNotContain("scene TournamentLoadingScreen loaded", output);
    }

    [Fact]
    public void AGoalScoresResetsTheBlueRodsAndBringsTheBallBack()
    {
        PlayerPrefs.SetInt("SoundToggle", 1);
        Assert.Contains("WhistleSound plays", Run("scene TournamentGame", "wait 0.1"));
        Rigidbody ball = Get<Rigidbody>("Ball");
        Assert.InRange(ball.transform.position.x, 4, 6);
        float z = ball.velocity.z;
        Run("hit Ball RightWall");
        // A wall hit raises the ball's z velocity by 0.06, checked to three places.
        Assert.Equal(z + 0.06f, ball.velocity.z, 3);

        string output = Run("set BlueGoalKeeper position 7,1.5,2", "hit Ball RightGoal");

        Assert.Equal(" COMPUTER 0 : 1 YOU ", Get<Text>("Score").text);
        Assert.Equal("GOALL!", Get<Text>("GoalText").text);
        Assert.Contains("GoalSound plays", output);
        // The keeper that was moved to x 7 is back at 5, and the ball is parked at x 100 until the
        // 3-second wait returns it.
        Assert.Equal(5, Host.Find("BlueGoalKeeper").transform.position.x);
        Assert.Equal(100, ball.transform.position.x);
        Run("wait 3");
        Assert.InRange(ball.transform.position.x, 4, 6);
        Assert.False(Get<Text>("GoalText").enabled);
    }

    [Fact]
    public void ALossTakesABallAndTheLastOneOpensTheNoBallPanel()
    {
        PlayerPrefs.SetInt("BallsLeft", 2);
        Run("scene TournamentGame", "wait 0.1");
        Score("LeftGoal", 3);
        Assert.Equal(" COMPUTER 3 : 0 YOU ", Get<Text>("Score").text);
        Assert.Equal("1", Get<Text>("BallsLeft").text);
        Assert.True(Host.Find("LosePanel").activeSelf);
        Assert.False(Host.Find("NoBallLeftLosePanel").activeSelf);

        Run("scene TournamentGame", "wait 0.1");
        Score("LeftGoal", 3);

        Assert.Equal(0, PlayerPrefs.GetInt("BallsLeft"));
        Assert.True(Host.Find("NoBallLeftLosePanel").activeSelf);
        Assert.False(Host.Find("LosePanel").activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Level"));
    }

    [Fact]
    public void WinningLevelFourSignedInReportsTheLevelFiveAchievement()
    {
        Social.localUser.Authenticate(success => { });
        PlayerPrefs.SetInt("Level", 4);
        Run("scene TournamentGame", "wait 0.1");

        string output = Score("RightGoal", 3);

        Assert.Contains("Social.ReportProgress ACHIEVEMENT_LEVEL_5_ID 100", output);
        Assert.Contains("Social.ReportScore 4 LEADERBOARD_LEVEL_ID", output);
        Assert.Equal(5, PlayerPrefs.GetInt("Level"));
    }
}
