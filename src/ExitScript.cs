/*
 * Calls showInterstitial on the GameStatusManager instance, then quits the application.
 */
using UnityEngine;

public class ExitScript : MonoBehaviour
{

    public void clickExit()
    {
        GameStatusManager.Instance.showInterstitial();
        Application.Quit();
    }
}
