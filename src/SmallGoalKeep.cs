/*
 * Shrinks the goal and pulls in the walls beside it for 7 seconds per click, with four uses
 * counted down in x and shown in the label. The coroutine sets fixed positions and scales, waits,
 * and then writes back a second fixed set.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SmallGoalKeep : MonoBehaviour
{
    public Transform goalPostUp;
    public Transform goalPostRight;
    public Transform goalPostLeft;
    public Transform wallLeft;
    public Transform wallRight;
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
    
	public void onClick()
    {
        if (x > 0)
        {
            // Restarting the coroutine means the goal returns to normal only 7 seconds after the
            // latest click, not the first.
            StopAllCoroutines();
            StartCoroutine(MakeSmall(7.0f));
            x--;
        }
    }

    private IEnumerator MakeSmall(float time)
    {
        // Positions are set in world space and scales in local space. The post centres move from
        // 3.27 and 7.19 to 4.25 and 6.2, so their spacing drops from 3.92 to 1.95 units. Post
        // height scale drops from 1.25 to 0.6.
        goalPostRight.localScale = new Vector3(0.2f, 0.6f, 0.2f);
        goalPostRight.position = new Vector3(6.2f,0.85f,1.59f);
        goalPostLeft.position = new Vector3(4.25f, 0.85f, 1.59f);
        goalPostLeft.localScale = new Vector3(0.2f, 0.6f, 0.2f);
        goalPostUp.localScale = new Vector3(0.2f, 1.02f, 0.2f);
        goalPostUp.position = new Vector3(5.07f, 1.61f, 1.64f);
        // Both walls move inward and forward in z to close the space that the narrower goal leaves
        // open.
        wallLeft.position = new Vector3(2.05f, 0.52f, 1.5f);
        wallLeft.localScale = new Vector3(4.26f, 0.88f, 0.25f);
        wallRight.position = new Vector3(8.21f, 0.52f, 1.63f);
        wallRight.localScale = new Vector3(3.9f, 0.88f, 0.25f);
        yield return new WaitForSeconds(time);
        // These values are the normal layout that gets restored. They are hard-coded here, so
        // moving the goal in the scene means editing them too, or the goal snaps back to the old
        // layout.
        goalPostUp.localScale = new Vector3(0.2f, 2.05f, 0.2f);
        goalPostRight.localScale = new Vector3(0.2f, 1.25f, 0.2f);
        goalPostLeft.localScale = new Vector3(0.2f, 1.25f, 0.2f);
        goalPostUp.position = new Vector3(5.242f, 2.05f, 1.64f);
        goalPostRight.position = new Vector3(7.19f, 0.85f, 1.59f);
        goalPostLeft.position = new Vector3(3.27f, 0.85f, 1.59f);
        wallLeft.position = new Vector3(1.53f, 0.52f, -0.35f);
        wallLeft.localScale = new Vector3(3.3f, 1.7f, 0.25f);
        wallRight.position = new Vector3(8.711f, 0.52f, -0.35f);
        wallRight.localScale = new Vector3(2.8f, 1.7f, 0.25f);
    }
}
