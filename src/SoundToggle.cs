/*
 * Each frame, mutes or unmutes the goal, whistle and hit sounds together to match one toggle.
 * SetVolume scales all three from a 0 to 100 value.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundToggle : MonoBehaviour
{
    public Toggle myToggle;
    public AudioSource myGoalAudio;
    public AudioSource myWhistleSound;
    public AudioSource myHitSound;

    GameObject GoalSoundd;
    GameObject WhistleSoundd;
    GameObject HitSoundd;

    void Start()
    {
        GoalSoundd = GameObject.Find("GoalSound");
        // The Inspector fields are replaced by the AudioSources on the objects named GoalSound,
        // WhistleSound and HitSound. Each must exist, or Start throws.
        myGoalAudio = GoalSoundd.GetComponent<AudioSource>();
        WhistleSoundd = GameObject.Find("WhistleSound");
        myWhistleSound = WhistleSoundd.GetComponent<AudioSource>();
        HitSoundd = GameObject.Find("HitSound");
        myHitSound = HitSoundd.GetComponent<AudioSource>();
    }

   
    void Update()
    {
        // Because this runs every frame, mute changes made anywhere else to these three sources
        // are overwritten.
        if (myToggle.isOn == true)
        {
            myGoalAudio.mute = false;
            myWhistleSound.mute = false;
            myHitSound.mute = false;
        }
        else
        {
            myGoalAudio.mute = true;
            myWhistleSound.mute = true;
            myHitSound.mute = true;
        }
    }

    public void SetVolume(float value)
    {
        // A value of 100 gives full volume 1, and 25 gives 0.25.
        myGoalAudio.volume = value / 100;
        myWhistleSound.volume = value / 100;
        myHitSound.volume = value / 100;
    }
}
