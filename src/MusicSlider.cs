/*
 * Each frame, mutes or unmutes the AudioSource on the object named GameMusic to match the toggle,
 * and sets its volume from the slider.
 */
using UnityEngine;
using UnityEngine.UI;

public class MusicSlider : MonoBehaviour
{
    public Toggle myToggle;
    public AudioSource myAudio;
    GameObject musicObject;
    public Slider musicSlider;
	// Use this for initialization
	void Start ()
    {
        musicObject = GameObject.Find("GameMusic");
        // This replaces any AudioSource assigned in the Inspector. An object named GameMusic must
        // exist, or this line throws.
        myAudio = musicObject.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update ()
    {
        if (myToggle.isOn == true)
        {
            myAudio.mute = false;
        }
        else
        {
            myAudio.mute = true;
        }
        SetVolume(musicSlider.value);
    }

    public void SetVolume(float value)
    {
        // AudioSource volume runs from 0 to 1, so the slider is read as 0 to 100. A value of 50
        // gives 0.5.
        myAudio.volume = value/100;
    }
}
