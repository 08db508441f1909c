/*
 * Enlarges the goalkeeper for 5 seconds per click, up to four times. The counter x starts at 4,
 * and Update writes it to the label every frame, so the label always shows the uses that are left.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MakeBigScript : MonoBehaviour
{
    public Transform keeperTransform;
    public GameObject goalKeeper;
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
            // Stopping the earlier coroutine first means its pending reset cannot shrink the
            // keeper partway through the new 5 seconds.
            StopAllCoroutines();
            StartCoroutine(MakeBig(5.0f));
            x--;
        }
    }

    private IEnumerator MakeBig(float time)
    {
        keeperTransform.localScale = new Vector3(0.15f, 3.6f, 3.2f);
        yield return new WaitForSeconds(time);
        keeperTransform.localScale = new Vector3(0.1f, 2.4f, 2.1f);
    }
}
