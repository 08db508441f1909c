/*
 * Clicking this object's collider fades out through the ObjectFader object's Fader, then loads the
 * Lobby scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class ChangeSceneToLobby : MonoBehaviour {


    public void OnMouseDown()
    {
        StartCoroutine("ChangeLevel");
        
    }
    
	// Update is called once per frame
	void Update () {
	
	}
    IEnumerator ChangeLevel()
    {
        float fadeTime = GameObject.Find("ObjectFader").GetComponent<Fader>().BeginFade(1);
        // The load waits for the fade duration that BeginFade reports.
        yield return new WaitForSeconds(fadeTime);
        SceneManager.LoadScene("Lobby");
    }
}
