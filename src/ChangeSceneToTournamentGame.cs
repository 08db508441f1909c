using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Holds no behaviour; the tournament scene change lives in ChangeSceneToTournamentLoadingScreen.
/// </summary>
public class ChangeSceneToTournamentGame : MonoBehaviour {

	// Use this for initialization
    void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {

	}
}
