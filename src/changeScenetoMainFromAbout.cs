/*
 * Loads the Main scene when this object's collider is clicked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class changeScenetoMainFromAbout : MonoBehaviour {
    public void OnMouseDown()
    {
        SceneManager.LoadScene("Main");
    }
}
