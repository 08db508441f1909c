using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

/// <summary>
/// Holds no logic beyond a synced player name shown on a child label.
/// </summary>
public class SetupLocalPlayer : NetworkBehaviour {

	[SyncVar]
	public string pname = "player";

	void Start () {
	}

	// Update is called once per frame
	void Update () {
		
        // Set every frame so the label follows the name synced from the server.
        GetComponentInChildren<Text>().text = pname;   
	}
}
