/*
 * Clicking this object fades to the TournamentLoadingScreen scene when the saved BallsLeft count
 * is positive, or else shows a panel that BackButtonClick hides.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class ChangeSceneToTournamentLoadingScreen : MonoBehaviour {


    public GameObject OutOfBallsPanel;

    public void OnMouseDown()
    {
        // A missing BallsLeft key reads as 0, so the panel is shown.
        if( PlayerPrefs.GetInt ("BallsLeft") > 0)
            StartCoroutine("ChangeLevel");
        else
        {
            OutOfBallsPanel.SetActive(true);
          
        }

    }
    
    IEnumerator ChangeLevel()
    {
        float fadeTime = GameObject.Find("ObjectFader").GetComponent<Fader>().BeginFade(1);
        yield return new WaitForSeconds(fadeTime);
        SceneManager.LoadScene("TournamentLoadingScreen");
    }
    public void BackButtonClick()
    {
        OutOfBallsPanel.SetActive(false);
        
    }
}
