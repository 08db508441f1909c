using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The tournament match: goals, the goal count, winning and losing.
/// </summary>
public class MatchTests : Play
{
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

        string output = Score("RightGoal", 3) + Run("wait 3");

        Assert.Equal(3, PlayerPrefs.GetInt("Level"));
        Assert.Contains("Chartboost interstitial requested", output);
        Assert.Contains("scene TournamentLoadingScreen loaded", output);
        Assert.DoesNotContain("Social.Report", output);
    }

    [Fact]
    public void AnUnsetCountEndsAtThreeAndNoLimitGoesPastFive()
    {
        Run("scene TournamentGame", "wait 0.1");
        Assert.Contains("scene TournamentLoadingScreen loaded", Score("RightGoal", 3) + Run("wait 3"));

        PlayerPrefs.SetInt("GoalCount", 100);
        Run("scene TournamentGame", "wait 0.1");
        string output = Score("RightGoal", 6) + Run("wait 3");

        Assert.Equal(" COMPUTER 0 : 6 YOU ", Get<Text>("Score").text);
        Assert.DoesNotContain("scene TournamentLoadingScreen loaded", output);
    }
}
