using UnityEngine;
using System.Collections;

public static class CameraExtensions
{
    public enum CameraAxis
    {
        X,
        Y,
        Z,
        XY,
        XZ,
        YZ,
        ALL
    }

    /// <summary>
    /// Each frame for duration seconds, moves the camera off its start position by up to magnitude
    /// on the chosen axes, then puts it back.
    /// </summary>
    public static IEnumerator LinearShake(this Camera camera, float duration, float magnitude, CameraAxis axis)
    {
        Vector3 start = camera.transform.localPosition;
        string axes = axis == CameraAxis.ALL ? "XYZ" : axis.ToString();
        for (float elapsed = 0; elapsed < duration; elapsed += Time.deltaTime)
        {
            camera.transform.localPosition = start + new Vector3(Offset(axes, 'X', magnitude), Offset(axes, 'Y', magnitude), Offset(axes, 'Z', magnitude));
            yield return null;
        }
        camera.transform.localPosition = start;
    }

    static float Offset(string axes, char axis, float magnitude)
    {
        return axes.IndexOf(axis) < 0 ? 0 : Random.Range(-magnitude, magnitude);
    }
}
