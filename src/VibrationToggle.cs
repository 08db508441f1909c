/*
 * Copies myToggle.isOn into the public isVibrating field once per frame, so the field can trail
 * the toggle by a frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class VibrationToggle : MonoBehaviour
{
    public Toggle myToggle;
    public bool isVibrating;

    void Start()
    {

    }


    void Update()
    {
        if (myToggle.isOn == true)
        {
            isVibrating = true;
        }
        else
        {
            isVibrating = false;
        }
    }
}
