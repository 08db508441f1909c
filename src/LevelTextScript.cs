/*
 * Appends the stored level number to a label at start; a left click fades the screen out through
 * the SceneChanger's Fader, then loads the TournamentGame scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LevelTextScript : MonoBehaviour {
	public Text LevelText;
	// Use this for initialization
	void Start () {
		LevelText.text += PlayerPrefs.GetInt("Level");	
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			StartCoroutine("ChangeLevel");
		}
	}

	IEnumerator ChangeLevel(){
		float fadeTime = GameObject.Find ("SceneChanger").GetComponent<Fader> ().BeginFade (1);
		// Waits the duration BeginFade returns so the scene loads only after the fade finishes.
		yield return new WaitForSeconds (fadeTime);
		UnityEngine.SceneManagement.SceneManager.LoadScene ("TournamentGame");
	}
}
