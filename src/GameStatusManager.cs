using UnityEngine;
using ChartboostSDK;

/// <summary>
/// Game-wide services. Made on first use and kept across scene loads.
/// </summary>
public class GameStatusManager : MonoBehaviour
{
    static GameStatusManager instance;

    public static GameStatusManager Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject manager = new GameObject("GameStatusManager");
                instance = manager.AddComponent<GameStatusManager>();
                DontDestroyOnLoad(manager);
            }
            return instance;
        }
    }

    /// <summary>
    /// Asks the ad network for a full-screen ad.
    /// </summary>
    public void showInterstitial()
    {
        Chartboost.showInterstitial("Default");
    }
}
