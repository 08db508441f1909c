/*
 * Pauses and resumes the game from the isPaused flag, which Update applies every frame by setting
 * Time.timeScale and showing or hiding the pause panel. The Cancel button, or a call to
 * SwitchPause, flips the flag.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour
{
    public GameObject pausePanel;
    public bool isPaused;
	// Use this for initialization
	void Start ()
    {
        isPaused = false;
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (isPaused == true)
        {
            PauseGame(true);
        }
        else
        {
            PauseGame(false);
        }
        if (Input.GetButtonDown("Cancel"))
        {
            SwitchPause();
        }
    }

    void PauseGame(bool state)
    {
        if(state == true)
        {
            Time.timeScale = 0;
        }
        else
        {
            // Resuming sets the scale to 1.3, not 1. Because Update reapplies it every frame, any
            // other timeScale setting is overwritten.
            Time.timeScale = 1.3f;
        }
        pausePanel.SetActive(state);
    }

    public void SwitchPause()
    {
        if (isPaused == true)
        {
            isPaused = false;
        }
        else
        {
            isPaused = true;
        }
    }
}
