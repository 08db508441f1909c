using UnityEngine;
using System.Collections;

public class LightEnabler : MonoBehaviour
{
    public Light light;
    public float duration = 10f;
    public Color color0 = Color.red;
    public Color color1 = Color.blue;
    /// <summary>
    /// Blends the light between color0 and color1 each frame: t runs from 0 to 1 over duration
    /// seconds and back.
    /// </summary>
    void Update()
    {
        float t = Mathf.PingPong(Time.time, duration) / duration;
        light.color = Color.Lerp(color0, color1, t);
    }
	private IEnumerator lightEnabler(float time)
	{
		yield return new WaitForSeconds(time);
		light.enabled = false;
	}

	private IEnumerator lightDisabler(float time)
	{
		yield return new WaitForSeconds(time);
		light.enabled = true;
	}
}
