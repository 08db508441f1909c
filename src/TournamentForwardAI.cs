/*
 * Moves this object toward one of four markers, picked by the ball's x band, and spins it while
 * the ball stays in its trigger. Start measures the marker distances and scales speed by the saved
 * level. Update pulls the object part of the way toward the chosen marker each frame. The two
 * outermost markers are only chased from one side.
 */
using UnityEngine;
using System.Collections;

public class TournamentForwardAI : MonoBehaviour {

	private float startTime;
	
	private float journeyLength;
	private float journeyLengthRight;
	private float journeyLengthRight2;
	private float journeyLengthLeft;
	private float journeyLengthLeft2;
	
	/// <summary>
	/// Public, so the Inspector value is the base that Start multiplies by the saved level; a level
	/// of 0 or an unsaved key leaves it unchanged.
	/// </summary>
	public float speed = 0.1f;
	
	public GameObject ball;
	public Transform endMarkerRight;
	public Transform endMarkerRight2;
	public Transform endMarkerLeft;
	public Transform endMarkerLeft2;
	public Transform endMarker;
	
	public int Power = 150;

	private int CurrentLevel;
	
	// Use this for initialization
	void Start () {
		startTime = Time.time;
		
		journeyLength = Vector3.Distance (transform.position, endMarker.position);
		journeyLengthRight = Vector3.Distance (transform.position, endMarkerRight.position);
		journeyLengthRight2 = Vector3.Distance(transform.position, endMarkerRight2.position);
		journeyLengthLeft = Vector3.Distance (transform.position, endMarkerLeft.position);
		journeyLengthLeft2 = Vector3.Distance(transform.position, endMarkerLeft2.position);

		CurrentLevel = PlayerPrefs.GetInt ("Level");
		
		if (CurrentLevel != 0) {
			speed = speed * CurrentLevel;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// startTime is reset at the end of every Update, so this is (last frame time + 0.1) *
		// speed, e.g. (0.0167 + 0.1) * 0.1 ≈ 0.0117.
		float distCovered = (Time.time - startTime) * speed;

		float fracJourney = distCovered / journeyLength;
		float fracJourneyRight = distCovered / journeyLengthRight;
		float fracJourneyRight2 = distCovered / journeyLengthRight2;
		float fracJourneyLeft = distCovered / journeyLengthLeft;
		float fracJourneyLeft2 = distCovered / journeyLengthLeft2;

		// Bands are 2.5 wide from 0 to 10, and a ball exactly on a border or outside them moves
		// nothing.
		if (ball.transform.position.x > 0 && ball.transform.position.x < 2.5) {
			// The object heads for the Right2 marker only while its own x is above 2.5; once it is
			// at or below 2.5, it stops following the ball here.
			if (transform.position.x > 2.5){
			startTime = Time.time - 0.1f;
			transform.position = Vector3.Lerp(transform.position, endMarkerRight2.position, fracJourneyRight2);
			}
		} else if (ball.transform.position.x > 2.5 && ball.transform.position.x < 5){
			startTime = Time.time - 0.1f;
			transform.position = Vector3.Lerp (transform.position, endMarkerRight.position, fracJourneyRight);
		} else if (ball.transform.position.x > 5 && ball.transform.position.x < 7.5) {
			startTime = Time.time - 0.1f;
			transform.position = Vector3.Lerp (transform.position, endMarkerLeft.position, fracJourneyLeft);
		} else if (ball.transform.position.x > 7.5f && ball.transform.position.x < 10){
			// Likewise, the Left2 marker is only chased while the object's x is below 6.5.
			if (transform.position.x < 6.5){
			startTime = Time.time - 0.1f;
			transform.position = Vector3.Lerp(transform.position, endMarkerLeft2.position, fracJourneyLeft2);
			}
		}
		// Also when no branch ran, so the next branch to run starts from a fresh time.
		startTime = Time.time - 0.1f;
		
	}
	
	/// <summary>
	/// Runs on every physics step the ball remains inside the trigger, starting a new rotation
	/// tween each time.
	/// </summary>
	void OnTriggerStay(Collider collision)
	{
		if (collision.gameObject.tag == "Ball") {
			Hashtable hash = new Hashtable ();
			// Integer division: Power 150 gives -1, and any Power above 200 gives 0, so no turn.
			hash.Add ("y", -200 / Power);
			hash.Add ("time", 1.25);
			hash.Add ("transition", "easeInOutBack");
			iTween.RotateBy (gameObject, hash);
		}
	}
}
