/*
 * Moves a computer-controlled midfield rod toward one of three markers, chosen by the ball's x. It
 * also spins the rod while the ball touches its trigger. Start records the distances from the
 * start position to each marker and multiplies speed by the stored Level when that is nonzero, so
 * level 3 turns 0.1 into 0.3.
 */
using UnityEngine;

public class TournamentAIMidfield : MonoBehaviour
{
    public float speed = 0.1f;
    public GameObject ball;
    public GameObject bar;
    public Transform endMarkerRight;
    public Transform endMarkerLeft;
    public Transform endMarker;
    private float startTime;
    private float journeyLength;
    public int Power = 150;
    private float journeyLengthRight;
    private float journeyLengthLeft;
    private int CurrentLevel;
    

    void Start()
    {
        startTime = Time.time;
        journeyLength = Vector3.Distance(transform.position, endMarker.position);
        journeyLengthRight = Vector3.Distance(transform.position, endMarkerRight.position);
        journeyLengthLeft = Vector3.Distance(transform.position, endMarkerLeft.position);

        CurrentLevel = PlayerPrefs.GetInt("Level");
        if (CurrentLevel != 0) { 
            speed = speed * CurrentLevel;
        }
    }
    void Update()
    {
        // Because startTime is reset to Time.time - 0.1 every frame, the elapsed time here is
        // about 0.1 plus one frame. At 60 fps with speed 0.1, distCovered is about 0.0117. With a
        // journey length of 2, the rod closes about 0.6% of its remaining gap each frame.
        float distCovered = (Time.time - startTime) * speed;
        float fracJourney = distCovered / journeyLength;
        float fracJourneyRight = distCovered / journeyLengthRight;
        float fracJourneyLeft = distCovered / journeyLengthLeft;

        // A ball x of exactly 5 or 6 matches no branch, and nothing moves that frame.
        if (ball.transform.position.x < 5 && bar.transform.position.x > 4.5)
        {
            startTime = Time.time - 0.1f;
            transform.position = Vector3.Lerp(transform.position, endMarkerRight.position, fracJourneyRight);
        }
        else if (ball.transform.position.x > 5 && ball.transform.position.x < 6)
        {
            startTime = Time.time - 0.1f;
            transform.position = Vector3.Lerp(transform.position, endMarker.position, fracJourney);
        }
        else if (ball.transform.position.x > 6)
        {
            // This branch moves the bar object, not this transform, and only while the bar's x is
            // below 6.5.
            if (bar.transform.position.x < 6.5)
            {
                startTime = Time.time - 0.1f;
                bar.transform.position = Vector3.Lerp(bar.transform.position, endMarkerLeft.position, fracJourneyLeft);
            }
        }
        // Also when no branch ran, so the next branch to run starts from a fresh time.
        startTime = Time.time - 0.1f;
    }

    void OnTriggerStay(Collider collision)
    {
        if (collision.gameObject.tag == "Ball")
        {
            // This uses integer division: with Power 150, 200/150 is 1, giving -1 turn. A Power
            // above 200 gives 0 and no spin, and Power must not be 0. A new tween starts on every
            // physics step while the ball stays inside.
            iTween.RotateBy(this.gameObject, iTween.Hash("y", -200/Power, "time", 1.25, "transition", "easeInOutBack"));
        }
    }
}
