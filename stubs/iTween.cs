// Stand-in for the iTween animation library: a turn is applied at once and a punch ends where it
// began; timing and easing are animation, not rebuilt.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
    /// <summary>
    /// Pairs of name and value.
    /// </summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            hash[args[i]] = args[i + 1];
        }
        return hash;
    }

    /// <summary>
    /// Turns the target about its own axes by the hash's x, y and z in full turns.
    /// </summary>
    public static void RotateBy(GameObject target, Hashtable args)
    {
        target.transform.rotation = target.transform.rotation * Quaternion.Euler(Turn(args, "x"), Turn(args, "y"), Turn(args, "z"));
    }

    static float Turn(Hashtable args, string axis)
    {
        return args.ContainsKey(axis) ? Convert.ToSingle(args[axis]) * 360 : 0;
    }

    /// <summary>
    /// A punch ends at the scale it began with.
    /// </summary>
    public static void PunchScale(GameObject target, Vector3 amount, float time)
    {
    }
}
