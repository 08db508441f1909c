using UnityEngine;

public class ShakeCamera : MonoBehaviour {

	//	Variables
	public float duration;
	public float magnitute;
	public CameraExtensions.CameraAxis CameraAxis;

	
	private Coroutine coroutine;

	/// <summary>
	/// Called by name through SendMessage; it shakes Camera.main, not this object.
	/// </summary>
	public void Shake(){
		coroutine = StartCoroutine(Camera.main.LinearShake(duration,magnitute
		,CameraAxis));
	}

	// Update is called once per frame
	void Update () {
		
	}
}
