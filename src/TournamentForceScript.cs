/*
 * Runs one tournament table-football match. Start finds the ball, table parts and sounds by name,
 * records each rod's pose and serves the ball. OnCollisionEnter pushes the ball sideways on wall
 * hits; on goal hits it scores, respawns the ball and resets the player's rods. Each goal
 * refreshes the score text and is tested by checkScore, which freezes time and starts WonGame or
 * EndGame. Settings and progress move through PlayerPrefs keys (Level, GoalCount, BallsLeft,
 * SoundToggle, VibrationToggle). A win raises Level and reports achievements and a leaderboard
 * score; a loss spends one ball.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;

/// <summary>
/// Achievement and leaderboard IDs that WonGame passes to the Social API; each string decides which
/// entry a report reaches.
/// </summary>
public static class TableFootballResources
{
    public const string achievement_game_completed = "ACHIEVEMENT_GAME_COMPLETED_ID";
    public const string achievement_level_15 = "ACHIEVEMENT_LEVEL_15_ID";
    public const string achievement_level_20 = "ACHIEVEMENT_LEVEL_20_ID";
    public const string achievement_level_5 = "ACHIEVEMENT_LEVEL_5_ID";
    public const string achievement_level_10 = "ACHIEVEMENT_LEVEL_10_ID";
    public const string leaderboard_levelleaderboards = "LEADERBOARD_LEVEL_ID";
}

public class TournamentForceScript : MonoBehaviour
{
    public GameObject Ball;
    public Rigidbody BallRigid;

    public GameObject TableZone;
    public GameObject Corners;
    public GameObject Field;

    public float Velocity;

    public GameObject Players;
    public float RotationSpeed;
    public float impactforce;

    /// <summary>
    /// Last roll made by RandomWay, 1 or 2.
    /// </summary>
    int range;

    public Text countText;
    /// <summary>
    /// Computer's goals, shown first in the score text and raised by hits on a LeftGoalKeep-tagged
    /// object.
    /// </summary>
    [SerializeField]
    int countRed;
    /// <summary>
    /// Player's goals, raised by hits on a RightGoalKeep-tagged object.
    /// </summary>
    [SerializeField]
    int countBlue;

    public Text goalText;
    public ParticleSystem par;

    GameObject htSound;
    AudioSource hit;

    GameObject whistlesound;
    AudioSource whistle;

    GameObject goalsound;
    AudioSource goalsnd;

    public int Goals;
    /// <summary>
    /// Goals either side needs to end the match: the GoalCount pref, or 3 when that pref is 0 or
    /// unset.
    /// </summary>
    private int GoalsToEnd;

    public GameObject RedGoalKeeperBar;
    Vector3 RedGoalKeeperPosition;
    Quaternion RedGoalKeeperRotation;

    public GameObject RedMidfieldBar;
    Vector3 RedMidfieldPosition;
    Quaternion RedMidfieldRotation;

    public GameObject RedForwardBar;
    Vector3 RedForwardPosition;
    Quaternion RedForwardRotation;

    /// <summary>
    /// Start records every rod's pose, but DefaultFormation puts back only the blue ones after a
    /// goal.
    /// </summary>
    public GameObject BlueForwardBar;
    Vector3 BlueForwardPosition;
    Quaternion BlueForwardRotation;

    public GameObject BlueMidfieldBar;
    Vector3 BlueMidfieldPosition;
    Quaternion BlueMidfieldRotation;

    public GameObject BlueGoalKeeperBar;
    Vector3 BlueGoalKeeperPosition;
    Quaternion BlueGoalKeeperRotation;

    public Camera camera;

    public Text BallsleftText;
    /// <summary>
    /// Copy of the BallsLeft pref, refreshed by Update every frame; EndGame saves one less than
    /// this value.
    /// </summary>
    int ballsleft;

    /// <summary>
    /// Level pref as read in Start; WonGame saves this plus one, so any change to Level during the
    /// match is overwritten.
    /// </summary>
    int CurrentLevel;

    public GameObject LosePanel;
    public GameObject NoBallLeftLosePanel;

    void Start()
    {
        Ball = GameObject.Find("Ball");
        BallRigid = Ball.GetComponent<Rigidbody>();

        TableZone = GameObject.Find("TableZone");
        Corners = GameObject.Find("Corners");
        Field = GameObject.Find("Field");

        CurrentLevel = PlayerPrefs.GetInt("Level");

        countBlue = 0;
        countRed = 0;
        SetCountText();

        htSound = GameObject.Find("HitSound");
        hit = htSound.GetComponent<AudioSource>();

        // WhistleSound is optional; without it whistle stays null and BallCreator skips the
        // whistle.
        if (GameObject.Find("WhistleSound") != null)
        {
            whistlesound = GameObject.Find("WhistleSound");
            whistle = whistlesound.GetComponent<AudioSource>();
        }


        goalsound = GameObject.Find("GoalSound");
        goalsnd = goalsound.GetComponent<AudioSource>();

        GoalsToEnd = PlayerPrefs.GetInt("GoalCount");
        Goals = 0;

        // PlayerPrefs.GetInt returns 0 for a missing key, so an unset GoalCount gives a three-goal
        // match.
        if (GoalsToEnd == 0)
        {
            GoalsToEnd = 3;
        }

        // The poses must be captured here, before play moves the rods, so that resets return to
        // the scene's starting layout.
        RedGoalKeeperPosition = RedGoalKeeperBar.transform.position;
        RedGoalKeeperRotation = RedGoalKeeperBar.transform.rotation;

        RedMidfieldPosition = RedMidfieldBar.transform.position;
        RedMidfieldRotation = RedMidfieldBar.transform.rotation;

        RedForwardPosition = RedForwardBar.transform.position;
        RedForwardRotation = RedForwardBar.transform.rotation;

        BlueForwardPosition = BlueForwardBar.transform.position;
        BlueForwardRotation = BlueForwardBar.transform.rotation;

        BlueMidfieldPosition = BlueMidfieldBar.transform.position;
        BlueMidfieldRotation = BlueMidfieldBar.transform.rotation;

        BlueGoalKeeperPosition = BlueGoalKeeperBar.transform.position;
        BlueGoalKeeperRotation = BlueGoalKeeperBar.transform.rotation;

        // Serves the first ball once all references and poses are ready.
        BallCreator();
    }
    void Update()
    {
        // Exposes only the ball's x speed, as a public field.
        Velocity = BallRigid.velocity.x;
        // Rereads the pref every frame, so changes made elsewhere show at once and EndGame works
        // from a current count.
        ballsleft = PlayerPrefs.GetInt("BallsLeft");
        BallsleftText.text = ballsleft.ToString();
    }
    void checkScore()
    {
        // A match ends when a side reaches the chosen goal count; each goal adds one and is
        // checked at once, so that side has more.
        if (countBlue == GoalsToEnd || countRed == GoalsToEnd)
        {
            // Blue is the player (see SetCountText), so a higher blue count is a win. Setting
            // timeScale to 0 stops physics, so no later collision can score.
            if (countBlue > countRed)
            {
                Time.timeScale = 0;
                StartCoroutine(WonGame("YOU WON!", 3));
            }
            else
            {
                Time.timeScale = 0;
                StartCoroutine(EndGame("COMPUTER WON!", 3));
            }
        }
    }
    /// <summary>
    /// Restores only the three blue rods to the poses taken in Start; the red rods stay where they
    /// are.
    /// </summary>
    void DefaultFormation()
    {
        BlueForwardBar.transform.position = BlueForwardPosition;
        BlueForwardBar.transform.rotation = BlueForwardRotation;

        BlueMidfieldBar.transform.position = BlueMidfieldPosition;
        BlueMidfieldBar.transform.rotation = BlueMidfieldRotation;

        BlueGoalKeeperBar.transform.position = BlueGoalKeeperPosition;
        BlueGoalKeeperBar.transform.rotation = BlueGoalKeeperRotation;
    }
    void OnCollisionEnter(Collision col)
    {
        // The object's tag picks the response: walls add a small z force, goal objects score, and
        // any other tag does nothing.
        if (col.gameObject.tag == "RightWall")
        {
            BallRigid.AddForce(0, 0, 3);
        }
        else if (col.gameObject.tag == "LeftWall")
        {
            BallRigid.AddForce(0, 0, -3);
        }
        else if (col.gameObject.tag == "LeftGoalKeep")
        {
            // A LeftGoalKeep hit is a computer goal. BallEnabler hides the ball at once and serves
            // it again after 3 seconds. SetCountText runs before checkScore so the final score is
            // already on screen when a result appears.
            StartCoroutine(BallEnabler(3));
            StartCoroutine(ShowMessage("GOALL!!", 3));
            camera.SendMessage("Shake");
            countRed = countRed + 1;
            Vibrate();
            if (PlayerPrefs.GetInt("SoundToggle") == 1)
                goalsnd.Play();
            SetCountText();
            checkScore();
            DefaultFormation();              
        }
        else if (col.gameObject.tag == "RightGoalKeep")
        {
            // A RightGoalKeep hit is a player goal, handled in the same order as the computer
            // branch.
            StartCoroutine(BallEnabler(3));
            StartCoroutine(ShowMessage("GOALL!", 3));
            camera.SendMessage("Shake");
            countBlue = countBlue + 1;
            Vibrate();
            if (PlayerPrefs.GetInt("SoundToggle") == 1)
                goalsnd.Play();
            SetCountText();
            checkScore();
            DefaultFormation();          
        }

    }

    /// <summary>
    /// Vibrates only when the VibrationToggle pref, saved by the settings screen, is exactly 1.
    /// </summary>
    void Vibrate()
    {
        if (PlayerPrefs.GetInt("VibrationToggle") == 1)
            Handheld.Vibrate();
    }

    public void BallCreator()
    {
        // The whistle plays only when SoundToggle is exactly 1 and Start found a WhistleSound
        // object.
        if (PlayerPrefs.GetInt("SoundToggle") == 1 && whistle != null)
            whistle.Play();
        // insideUnitSphere adds at most 1 unit in each axis around (5, 1.45, 10), so for example x
        // lands between 4 and 6 and y between 0.45 and 2.45.
        Ball.transform.position = Random.insideUnitSphere + new Vector3(5, 1.45f, 10);
        RandomWay();
    }
    void RandomWay()
    {
        // With int arguments Random.Range excludes the upper bound, so range is 1 or 2 and exactly
        // one branch adds a ±0.5 z nudge.
        range = Random.Range(1, 3);

        if (range == 1)
        {
            BallRigid.AddForce(0, 0, 0.5f);
        }

        else if (range == 2)
        {
            BallRigid.AddForce(0, 0, -0.5f);
        }
    }

    void SetCountText()
    {
        // Computer score first, then player: countRed 2 and countBlue 1 give " COMPUTER 2 : 1 YOU
        // ".
        countText.text = " COMPUTER " + countRed.ToString() + " : " + countBlue.ToString() + " YOU ";
    }
    IEnumerator ShowMessage(string message, float delay)
    {
        goalText.text = message;
        goalText.enabled = true;

        // Punches the text's y and z scale over 3 seconds, while the delay below controls how long
        // the text stays shown.
        iTween.PunchScale(goalText.gameObject, new Vector3(0, 1, 1), 3);
            

        yield return new WaitForSeconds(delay);
        goalText.enabled = false;
    }
    IEnumerator EndGame(string message, float delay)
    {
        // Spends one ball from the count Update last read. With 1 left it saves 0 and opens
        // NoBallLeftLosePanel; with 3 left it saves 2 and opens LosePanel; a negative result opens
        // neither.
        PlayerPrefs.SetInt("BallsLeft", ballsleft - 1);
        iTween.PunchScale(goalText.gameObject, new Vector3(0, 1, 1), 3);
        if (PlayerPrefs.GetInt("BallsLeft") == 0)
        {
            NoBallLeftLosePanel.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("BallsLeft") > 0)
        {
            LosePanel.SetActive(true);
        }
        yield return new WaitForSeconds(delay);
    }

    IEnumerator WonGame(string message, float delay)
    {
        // Achievements and the leaderboard are reported only for a signed-in user, and every
        // callback ignores the success flag.
        if (Social.localUser.authenticated)
        {
            // Level values 4, 9, 14 and 19 unlock the level 5, 10, 15 and 20 achievements, and 19
            // also reports game completion.
            if (PlayerPrefs.GetInt("Level") == 4)
            {
                Social.ReportProgress(TableFootballResources.achievement_level_5, 100.0f, (bool success) => { });
            }
            else if (PlayerPrefs.GetInt("Level") == 9)
            {
                Social.ReportProgress(TableFootballResources.achievement_level_10, 100.0f, (bool success) => { });
            }
            else if (PlayerPrefs.GetInt("Level") == 14)
            {
                Social.ReportProgress(TableFootballResources.achievement_level_15, 100.0f, (bool success) => { });
            }
            else if (PlayerPrefs.GetInt("Level") == 19)
            {
                Social.ReportProgress(TableFootballResources.achievement_level_20, 100.0f, (bool success) => { });
                Social.ReportProgress(TableFootballResources.achievement_game_completed, 100.0f, (bool success) => { });
            }
            // The reported score is the Level pref before it is raised below.
            Social.ReportScore(PlayerPrefs.GetInt("Level"), TableFootballResources.leaderboard_levelleaderboards, (bool success) => { });

        }

        goalText.text = message;
        // Saves the level read in Start plus one; for example, a win at level 4 stores 5 for the
        // next match.
        PlayerPrefs.SetInt("Level", CurrentLevel + 1);
        goalText.enabled = true;
        iTween.PunchScale(goalText.gameObject, new Vector3(0, 1, 1), 3);
        // Asks the shared GameStatusManager instance for an interstitial before the delay starts.
        GameStatusManager.Instance.showInterstitial();
        yield return new WaitForSeconds(delay);
        // After the delay, moves on to the TournamentLoadingScreen scene.
        SceneManager.LoadScene("TournamentLoadingScreen");
        goalText.enabled = false;
    }
    IEnumerator BallEnabler(float time)
    {
        // Parks the ball far off the table during the pause, then serves it from the same random
        // spot with a new nudge, like BallCreator but without the whistle.
        Ball.transform.position = new Vector3(100, 100, 100);
        yield return new WaitForSeconds(time);
        Ball.transform.position = Random.insideUnitSphere + new Vector3(5, 1.45f, 10);
        RandomWay();
    }
}
