/*
 * Loads the Settings scene when this object's collider is clicked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ChangeSceneToSettings : MonoBehaviour
{

	public void OnMouseDown()
	{
		SceneManager.LoadScene("Settings");
	}
}
