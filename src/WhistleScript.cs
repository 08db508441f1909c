using UnityEngine;

public class WhistleScript : MonoBehaviour {

	public AudioSource WhistleSound;

	// Use this for initialization
	void Start () {
	
	}
	void Awake()
	{
		// The object holding WhistleSound survives scene loads, so playback continues.
		DontDestroyOnLoad (WhistleSound);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
