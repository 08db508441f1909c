/*
 * A left mouse press anywhere fades out through the SceneChanger object's Fader, then loads the
 * Game scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class ChangeSceneToGame : MonoBehaviour
{


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            StartCoroutine("ChangeLevel");
        }
    }

    IEnumerator ChangeLevel()
    {
        float fadeTime = GameObject.Find("SceneChanger").GetComponent<Fader>().BeginFade(1);
        // Waits the seconds BeginFade returned, so the scene loads only after the fade ends.
        yield return new WaitForSeconds(fadeTime);
        SceneManager.LoadScene("Game");
    }
}
