/*
 * Plays swipes, key presses, power-up presses and waits on the Game and TournamentGame tables. It
 * checks rod positions and turns, pause, scales, the camera shake, the light blend and which
 * objects are kept. X and Turn read a rod's world x and its own spin. Each drag picks a rod by the
 * screen x where it starts.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The table: the player's and the computer's rods, pause, power-ups, camera, light and whistle.
/// </summary>
public class TableTests : Play
{
    static float X(string rod)
    {
        return Host.Find(rod).transform.position.x;
    }

    /// <summary>
    /// Degrees turned about the rod's own axis since the scene began.
    /// </summary>
    static float Turn(string rod)
    {
        // Left-multiplying by the inverse of a 90-degree turn about z strips that base rotation,
        // which leaves the rod's own spin as the y Euler angle.
        return (Quaternion.Inverse(Quaternion.Euler(0, 0, 90)) * Host.Find(rod).transform.rotation).eulerAngles.y;
    }

    [Fact]
    public void SwiperMovesTheRodWhereTheSwipeStarted()
    {
        Run("scene Game", "wait 0.1", "touch began 950 300", "touch moved 850 375", "touch ended 850 375");

        // A drag of 100 left and 75 up from x 950 takes the keeper from 5 to 5.33 and turns it 180
        // degrees. The midfield rod stays at 5.2.
        Assert.Equal(5.33f, X("BlueGoalKeeper"), 2);
        Assert.Equal(180f, Turn("BlueGoalKeeper"), 1);
        Assert.Equal(5.2f, X("BlueMidfield"), 2);
    }

    [Fact]
    public void SwiperLeavesOtherRodsAloneAndSpinsEachWay()
    {
        Run("scene Game", "wait 0.1", "touch began 1270 300", "touch moved 1170 375", "touch ended 1170 375");
        Assert.Equal(5f, X("RedGoalKeeper"));

        // A second touch begins at x 650 before the first one ends. The keeper holds 5.33 while
        // the midfield rod goes from 5.2 to 5.55.
        Run("touch began 950 300", "touch moved 850 375", "touch began 650 300", "touch moved 550 375", "touch ended 550 375");
        Assert.Equal(5.33f, X("BlueGoalKeeper"), 2);
        Assert.Equal(5.55f, X("BlueMidfield"), 2);
        Assert.Equal("BlueGoalKeeper", Host.Find("BlueGoalKeeper").tag);

        Run("touch began 950 300", "touch moved 1000 315", "touch ended 1000 315");
        // A drag of 50 right and 15 up gives a 72-degree turn.
        Assert.Equal(72f, Turn("BlueGoalKeeper"), 1);
    }

    [Fact]
    public void EachBlueSwiperMovesAndSpinsItsRodWhileTheTouchIsInItsBand()
    {
        Run("scene TournamentGame", "wait 0.1");

        // On TournamentGame, a drag of 100 right and 100 up gives the keeper 5.8 and 300 degrees.
        Run("touch began 1000 300", "touch moved 1100 400", "touch ended 1100 400");
        Assert.Equal(5.8f, X("BlueGoalKeeper"), 2);
        Assert.Equal(300f, Turn("BlueGoalKeeper"), 1);
        Assert.Equal(5.2f, X("BlueMidfield"), 2);

        Run("touch began 650 300", "touch moved 650 400", "touch ended 650 400");
        Assert.Equal(6f, X("BlueMidfield"), 2);

        Run("touch began 200 300", "touch moved 200 400", "touch ended 200 400");
        Assert.Equal(5.8f, X("BlueForward"), 2);
        Assert.Equal(5.8f, X("BlueGoalKeeper"), 2);
    }

    [Fact]
    public void ASlowDragMovesAndSpinsEachBlueRodByTheDragAlone()
    {
        Run("scene TournamentGame", "wait 0.1");
        foreach ((string rod, int x, float start) in new[] { ("BlueGoalKeeper", 1000, 5f), ("BlueMidfield", 650, 5.2f), ("BlueForward", 200, 5f) })
        {
            // Three moves of 10 pixels each way add 0.24 to the rod and turn it 90 degrees, and
            // this holds for all three rods.
            Run("touch began " + x + " 300", "touch moved " + (x + 10) + " 310", "touch moved " + (x + 20) + " 320", "touch moved " + (x + 30) + " 330", "touch ended " + (x + 30) + " 330");
            Assert.Equal(start + 0.24f, X(rod), 2);
            Assert.Equal(90f, Turn(rod), 1);
            // Tag lookup skips inactive objects, so once the rod is switched off,
            // FindGameObjectWithTag returns null.
            Host.Find(rod).SetActive(false);
            Assert.Null(GameObject.FindGameObjectWithTag(rod));
        }
    }

    [Fact]
    public void BlueRodsSnapAtTheEndsAndSpinAtMost200Pixels()
    {
        Run("scene TournamentGame", "wait 0.1", "touch began 1000 100", "touch moved 1000 700");
        // A 600-pixel drag up stops the keeper at 8.79, and the drag back down stops it at 1.21,
        // each 3.79 from 5.
        Assert.Equal(8.79f, X("BlueGoalKeeper"), 2);

        Run("touch ended 1000 700", "touch began 1000 700", "touch moved 1000 100", "touch ended 1000 100", "touch began 1000 700", "touch moved 1000 100");
        Assert.Equal(1.21f, X("BlueGoalKeeper"), 2);

        Run("touch ended 1000 100", "touch began 900 300", "touch moved 1280 300");
        // This drag spans 380 pixels, past the 200 that the test's name sets as the spin limit.
        Assert.Equal(240f, Turn("BlueGoalKeeper"), 1);
    }

    [Fact]
    public void ComputerRodsFollowTheBallFasterAtHigherLevels()
    {
        Run("scene TournamentGame", "wait 0.1", "set Ball position 3,1.45,10", "wait 1");
        // With the ball at x 3, every red rod drops below 5 within a second. At level 3 the keeper
        // covers over 1.5 times the distance it covers at the unset level 0.
        float slow = 5 - X("RedGoalKeeper");
        Assert.True(slow > 0);
        Assert.True(X("RedMidfield") < 5);
        Assert.True(X("RedForward") < 5);

        PlayerPrefs.SetInt("Level", 3);
        Run("scene TournamentGame", "wait 0.1", "set Ball position 3,1.45,10", "wait 1");

        Assert.True(5 - X("RedGoalKeeper") > 1.5f * slow);
    }

    [Fact]
    public void ComputerRodsEaseAfterTheBallSatWhereNoneMoves()
    {
        // After the ball sits at x 5 for 10 seconds and then jumps to 3, every red rod is still
        // within 0.1 of 5 after 0.02 seconds.
        Run("scene TournamentGame", "wait 0.02", "set Ball position 5,1.45,10", "wait 10", "set Ball position 3,1.45,10", "wait 0.02");

        Assert.All(new[] { "RedGoalKeeper", "RedMidfield", "RedForward" }, rod => Assert.InRange(X(rod), 4.9f, 5.1f));
    }

    [Fact]
    public void CancelPausesAndResumesAtOnePointThree()
    {
        // This wait runs with timeScale at 0. The second Cancel resumes at 1.3, not 1.
        Run("scene TournamentGame", "key Cancel", "wait 0.1");
        GameObject panel = Host.Find("PausePanel");
        Assert.Equal(0, Time.timeScale);
        Assert.True(panel.activeSelf);

        Run("key Cancel", "wait 0.1");

        Assert.Equal(1.3f, Time.timeScale);
        Assert.False(panel.activeSelf);
    }

    [Fact]
    public void PowerUpsChangeThePlayersAndGoalThenRestore()
    {
        // The keepers' y scales go from 2.4 to 3.6 and 1.2, the bar from -15.85 to -17.85 and the
        // right post from 7.19 to 6.2. The MakeBig and SmallGoal counters both read 3.
        Run("scene TournamentGame", "wait 0.1", "press MakeBig onClick", "press MakeSmall OnClick", "press SmallGoal onClick", "wait 0.1");
        Assert.Equal(3.6f, Host.Find("BlueGoalKeeper").transform.localScale.y);
        Assert.Equal(1.2f, Host.Find("RedGoalKeeper").transform.localScale.y);
        Assert.Equal(-17.85f, Host.Find("RedKeeperBar").transform.localPosition.x);
        Assert.Equal(6.2f, Host.Find("GoalPostRight").transform.position.x, 3);
        Assert.Equal("3", Get<Text>("MakeBig").text);
        Assert.Equal("3", Get<Text>("SmallGoal").text);

        Run("wait 6");

        Assert.Equal(2.4f, Host.Find("BlueGoalKeeper").transform.localScale.y);
        Assert.Equal(2.4f, Host.Find("RedGoalKeeper").transform.localScale.y);
        Assert.Equal(-15.85f, Host.Find("RedKeeperBar").transform.localPosition.x);
        Assert.Equal(7.19f, Host.Find("GoalPostRight").transform.position.x, 3);
    }

    [Fact]
    public void ASecondUseBeforeTheEndRunsItsFullTime()
    {
        // The second SmallGoal comes about 2 seconds after the first. Four seconds later, over 6
        // after the first, the goal is still small.
        Run("scene TournamentGame", "wait 0.1", "press SmallGoal onClick", "press MakeSmall OnClick", "wait 2", "press SmallGoal onClick", "press MakeSmall OnClick", "wait 1");
        Assert.Equal(1.2f, Host.Find("RedGoalKeeper").transform.localScale.y);

        Run("wait 3");

        Assert.Equal(6.2f, Host.Find("GoalPostRight").transform.position.x, 3);
    }

    [Fact]
    public void MakeBigHasFourUsesAndPowerUpHasNoLimit()
    {
        Run("scene TournamentGame", "wait 0.1");
        for (int i = 0; i < 4; i++)
        {
            Run("press MakeBig onClick");
        }
        // Four presses use up MakeBig. A fifth press after 4.5 seconds leaves the counter at 0 and
        // the keeper at 2.4.
        Run("wait 4.5", "press MakeBig onClick", "wait 0.1");
        Assert.Equal("0", Get<Text>("MakeBig").text);
        Assert.Equal(2.4f, Host.Find("BlueGoalKeeper").transform.localScale.y);

        for (int i = 0; i < 5; i++)
        {
            Run("press PowerUp onClick");
        }
        Run("wait 5.5", "press PowerUp onClick");

        Assert.Equal(3.6f, Host.Find("BlueGoalKeeper").transform.localScale.y);
    }

    [Fact]
    public void AGoalShakesTheCameraThenPutsItBack()
    {
        Run("scene TournamentGame", "wait 0.1", "hit Ball RightGoal");
        Transform camera = Host.Find("Main Camera").transform;
        // Right after a goal the camera is off its rest at (4.5, 4, 10.15), and one second later
        // it is back.
        Assert.NotEqual(new Vector3(4.5f, 4, 10.15f), camera.position);

        Run("wait 1");

        Assert.Equal(new Vector3(4.5f, 4, 10.15f), camera.position);
    }

    [Fact]
    public void LightBlendsFromRedToBlue()
    {
        Run("scene TournamentGame", "wait 3");
        Color color = Get<Light>("Light").color;
        Assert.InRange(color.b, 0.3f, 0.5f);
        // After 3 seconds blue lies between 0.3 and 0.5, with red and blue summing to 1. By 7.6
        // seconds blue is at least 0.9.
        Assert.Equal(1, color.r + color.b, 3);

        Run("wait 4.6");

        Assert.InRange(Get<Light>("Light").color.b, 0.9f, 1);
    }

    [Fact]
    public void TheWhistleIsKeptAcrossSceneLoads()
    {
        Run("scene TournamentGame", "scene Main");

        // WhistleSound outlives the load of Main and GoalSound does not. GameObject.Find sees
        // active objects only.
        Assert.NotNull(GameObject.Find("WhistleSound"));
        Assert.Null(GameObject.Find("GoalSound"));
    }
}
