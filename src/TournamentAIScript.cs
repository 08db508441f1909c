/*
 * Moves this object toward one of four marker transforms, picked by which x band the ball is in,
 * and spins it while the ball stays in its trigger. Start measures the distance to each marker and
 * scales speed by the saved level. Update then turns those distances into per-frame lerp fractions
 * and pulls the object part of the way toward the chosen marker.
 */
using UnityEngine;
using System.Collections;

public class TournamentAIScript : MonoBehaviour {

	private float startTime;
	private float distCovered;

	private float journeyLength;
	private float journeyLengthRight;
	private float journeyLengthRight2;
	private float journeyLengthLeft;
	private float journeyLengthLeft2;

	/// <summary>
	/// Start multiplies this by the saved level, so level 3 gives 0.3, while level 0 (also what
	/// GetInt returns for an unsaved key) leaves 0.1.
	/// </summary>
	private float speed = 0.1f;

	public GameObject ball;
	public Transform endMarkerRight;
	public Transform endMarkerRight2;
	public Transform endMarkerLeft;
	public Transform endMarkerLeft2;
	public Transform endMarker;

	public int Power = 150;

	private float journeyLengthToBall;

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

		// startTime is reset to Time.time - 0.1 at the end of each Update, so this is (last frame
		// time + 0.1) * speed, e.g. (0.0167 + 0.1) * 0.1 ≈ 0.0117.
		distCovered = (Time.time - startTime) * speed;

		float fracJourneyRight = distCovered / journeyLengthRight;
		float fracJourneyRight2 = distCovered / journeyLengthRight2;
		float fracJourneyLeft = distCovered / journeyLengthLeft;
		float fracJourneyLeft2 = distCovered / journeyLengthLeft2;

		// Bands are 2.5 wide from 0 to 10; a ball exactly on a border or outside 0..10 matches
		// none, and the object stays put. Lerp starts from the current position, so each frame
		// closes a fraction of the remaining gap.
		if (ball.transform.position.x > 0 && ball.transform.position.x < 2.5) {
			startTime = Time.time - 0.1f;
			transform.position = Vector3.Lerp(transform.position, endMarkerRight2.position, fracJourneyRight2);
		} else if (ball.transform.position.x > 2.5 && ball.transform.position.x < 5){
			startTime = Time.time - 0.1f;
			transform.position = Vector3.Lerp (transform.position, endMarkerRight.position, fracJourneyRight);
		} else if (ball.transform.position.x > 5 && ball.transform.position.x < 7.5) {
			startTime = Time.time - 0.1f;
			transform.position = Vector3.Lerp (transform.position, endMarkerLeft.position, fracJourneyLeft);
		} else if (ball.transform.position.x > 7.5f && ball.transform.position.x < 10){
			startTime = Time.time - 0.1f;
			transform.position = Vector3.Lerp (transform.position, endMarkerLeft2.position, fracJourneyLeft2);
		}
		// Also when no band holds the ball, so the next band starts from a fresh time.
		startTime = Time.time - 0.1f;

	}

	void OnTriggerStay(Collider collision)
	{
		if (collision.gameObject.tag == "Ball") {
			Hashtable hash = new Hashtable ();
			// Integer division: Power 150 gives -1, and any Power above 200 gives 0.
			hash.Add ("y", -200 / Power);
			hash.Add ("time", 1.25);
			hash.Add ("transition", "easeInOutBack");
			iTween.RotateBy (gameObject, hash);
		}
	}
}
