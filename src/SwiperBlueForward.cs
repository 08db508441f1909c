/*
 * Moves the blue forward rod while a touch drags over its band. On each moved touch, the vertical
 * movement of the finger in world units slides the rod within x 3.3 to 7.6. The horizontal
 * movement in pixels, capped at 200, spins the rod with iTween. The touch is stored each frame, so
 * every step uses only that frame's movement.
 */
using UnityEngine;
using System;

public class SwiperBlueForward : MonoBehaviour
{
    Vector3 origRot;
    public float dir = -1F;
    public float smoothTime = 0.3F;
    public float CurrentPositionX;
    public float deltaX;
    public float deltaY;
    float rotX;
    float rotY;
    float startTime;
    GameObject PlayerBar;
    GameObject nullObject;
    Touch initTouch = new Touch();

    void Start()
    {
        nullObject = new GameObject();
        PlayerBar = new GameObject();
    }

    void Update()
    {
        foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Began)
            {
                initTouch = touch;
                startTime = Time.time;
            }

            if (touch.phase == TouchPhase.Moved)
            {

                // Unlike Swiper, the band is tested at the touch's current point, so the rod stops
                // following once the finger leaves z 10.6 to 11.3.
                Vector3 pointInWorld = Camera.main.ScreenToWorldPoint(new Vector3(touch.position.x, touch.position.y, 1F));
                if (pointInWorld.z > 10.6 && pointInWorld.z < 11.3)
                {
                    // This needs an object tagged BlueForward, or the next line throws.
                    PlayerBar = GameObject.FindGameObjectWithTag("BlueForward");
                    CurrentPositionX = PlayerBar.transform.position.x;
                    origRot = PlayerBar.transform.position;
                    rotX = origRot.x;
                    rotY = origRot.y;
                    Vector3 pointInWorldInitTouch = Camera.main.ScreenToWorldPoint(new Vector3(initTouch.position.x, initTouch.position.y, 1F));

                    deltaX = initTouch.position.x - touch.position.x;
                    // deltaY is in world units and deltaX in pixels. Both are measured from where
                    // the touch was on the last frame, so the rod follows the finger.
                    deltaY = pointInWorldInitTouch.y - pointInWorld.y;
                    
                    // The new x is predicted as CurrentPositionX - deltaY*10, the result of the
                    // local-y translate below. At x 5 with deltaY 0.05, the prediction is 4.5 and
                    // the rod translates. At x 3.5 with deltaY 0.03, the prediction is 3.2, so the
                    // rod snaps to 3.31, just inside the bound.
                    if (CurrentPositionX - deltaY * 10 >= 7.6f)
                    {
                        PlayerBar.transform.position = new Vector3(7.59f, PlayerBar.transform.position.y, PlayerBar.transform.position.z);
                    }
                    else if (CurrentPositionX - deltaY * 10 <= 3.3f)
                    {
                        PlayerBar.transform.position = new Vector3(3.31f, PlayerBar.transform.position.y, PlayerBar.transform.position.z);
                    }
                    else
                    {
                        PlayerBar.transform.Translate(0, deltaY * 10, 0);
                    }

                    if(deltaX > 200 || deltaX < -200)
                    {
                        // This keeps the sign and caps the size: 350 becomes 200. Here deltaX
                        // cannot be zero.
                        deltaX = deltaX / Math.Abs(deltaX) * 200;
                    }

                    // In iTween RotateBy full turns, a capped 200-pixel swipe spins the rod -1.67
                    // turns over 1.25 seconds. Each frame starts another rotation.
                    iTween.RotateBy(PlayerBar, iTween.Hash("y", -deltaX / 120f, "time", 1.25, "transition", "easeInOutBack"));
                }
                // This is updated even when the touch is outside the band, so the next frame
                // measures only new movement.
                initTouch = touch;
            }

            if (touch.phase == TouchPhase.Ended)
            {
                // Any ending touch clears the shared rod and start touch, whichever finger was
                // dragging.
                PlayerBar = nullObject;
                initTouch = new Touch();
            }
        }
    }
}
