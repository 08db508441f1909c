/*
 * Shrinks the goalkeeper and moves the bar for 3 seconds per click, allowing four clicks in all.
 * The remaining count x is redrawn into the label every frame.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MakeSmall : MonoBehaviour
{
    public Transform goalKeeper;
    public Transform bar;
    Button myButton;
    public Text text;
    private int x = 4;

	void Awake ()
    {
        myButton = GetComponent<Button>();
        text.text = "" + x;
    }
	
	// Update is called once per frame
	void Update ()
    {
        text.text = "" + x;
    }
    public void OnClick()
    {
        if (x > 0)
        {
            // Restarting instead of stacking coroutines keeps an older timer from restoring the
            // normal size early.
            StopAllCoroutines();
            StartCoroutine(MakePlayerSmall(3.0f));
            x--;
        }
    }
    
	private IEnumerator MakePlayerSmall(float time)
	{
        goalKeeper.localScale = new Vector3(0.05f, 1.2f, 1.05f);
        // While small, the bar sits 2 units lower in x and 1 lower in y than its restored
        // position.
        bar.localPosition = new Vector3(-17.85f, 11.5f, -5.7848f);
        yield return new WaitForSeconds(time);
        goalKeeper.localScale = new Vector3(0.1f, 2.4f, 2.1f);
        bar.localPosition = new Vector3(-15.85f, 12.5f, -5.7848f);
    }

}
