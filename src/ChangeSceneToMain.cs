/*
 * Saves the settings screen's toggles to PlayerPrefs and then loads the Main scene when the object
 * is clicked. SavePrefs can also be called on its own to save without leaving the scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class ChangeSceneToMain : MonoBehaviour
{
	public Toggle GoalCount3;
    public Toggle GoalCount5;
    public Toggle GoalCountNoLimit;
    public Toggle VibrationToggle;
    public Toggle MusicToggle;
    public Toggle SoundToggle;
	public void OnMouseDown()
	{
        // Saving happens first, while this scene's toggles still exist.
        SavePrefs();
		SceneManager.LoadScene("Main");
	}

	void Update()
	{
	
	}

     int BoolToIntConverter(Toggle toggle)
    {
        if (toggle.isOn == true)
        {
            return 1;
        }
        else
            return 0;
    }

    public void SavePrefs()
    {
        // Checked in order: the first goal toggle that is on wins. If none is on, GoalCount keeps
        // whatever value is already stored.
        if (GoalCount3.isOn == true)
        {
            PlayerPrefs.SetInt("GoalCount", 3);
        }
        else if (GoalCount5.isOn == true)
        {
            PlayerPrefs.SetInt("GoalCount", 5);
        }
        else if (GoalCountNoLimit.isOn == true)
        {
            PlayerPrefs.SetInt("GoalCount", 100);
        }

        // Each toggle is stored as 1 when on and 0 when off.
        PlayerPrefs.SetInt("VibrationToggle", BoolToIntConverter(VibrationToggle));
        PlayerPrefs.SetInt("MusicToggle", BoolToIntConverter(MusicToggle));
        PlayerPrefs.SetInt("SoundToggle", BoolToIntConverter(SoundToggle));

    }
}
