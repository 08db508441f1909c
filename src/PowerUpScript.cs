/*
 * Enlarges the goalkeeper for 7 seconds on every click, with no use limit. Clicking again restarts
 * the 7 seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PowerUpScript : MonoBehaviour
{
    public Transform keeperTransform;
    public GameObject goalKeeper;
    Button myButton;
	void Awake ()
    {
        myButton = GetComponent<Button>();
    }
	
	public void onClick()
    {
        // This prevents an earlier coroutine from shrinking the keeper before the new timer ends.
        StopAllCoroutines();
        StartCoroutine(MakeBig(7.0f));
    }

    private IEnumerator MakeBig(float time)
    {
        keeperTransform.localScale = new Vector3(0.15f, 3.6f, 3.2f);
        yield return new WaitForSeconds(time);
        keeperTransform.localScale = new Vector3(0.1f, 2.4f, 2.1f);
    }

}
