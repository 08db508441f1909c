using UnityEngine;

/// <summary>
/// Darkens or clears the screen with a full-screen overlay. A scene opens dark and clears.
/// </summary>
public class Fader : MonoBehaviour
{
    public Texture2D fadeOutTexture;
    public float fadeSpeed = 0.8f;
    public int drawDepth = -1000;

    float alpha = 1.0f;
    int fadeDir = -1;

    void Update()
    {
        alpha = Mathf.Clamp01(alpha + fadeDir * fadeSpeed * Time.deltaTime);
    }

    void OnGUI()
    {
        GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
        GUI.depth = drawDepth;
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
    }

    /// <summary>
    /// 1 darkens and -1 clears. Returns the seconds a full fade takes, for callers to wait.
    /// </summary>
    public float BeginFade(int direction)
    {
        fadeDir = direction;
        return 1 / fadeSpeed;
    }
}
