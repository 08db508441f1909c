/*
 * Attachable component whose Start and Update do nothing.
 */
using UnityEngine;

public class SwiperRedGoalkeeper : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
    }
}
