/*
 * Drags the blue rods with touch input. On each moved touch, the world z of the point where the
 * touch began selects the goalkeeper, midfield or forward rod by tag. The finger's offset from
 * that start then slides the rod in fixed steps and spins it with iTween. All touches share one
 * rod and one start touch, and any touch ending releases the rod to an empty placeholder.
 */
using UnityEngine;

public class Swiper : MonoBehaviour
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
        // Empty placeholder objects at x 0, so PlayerBar always holds an object.
        nullObject = new GameObject();
        PlayerBar = new GameObject();
    }

    void Update()
    {
        foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Began)
            {
                // initTouch is kept for the whole drag, so deltaX and deltaY grow as the finger
                // moves away from its starting point. Every Moved frame applies its steps again.
                initTouch = touch;
                startTime = Time.time;
            }

            if (touch.phase == TouchPhase.Moved)
            {
                
                // The rod is chosen from where the touch began, not where it is now. The gaps
                // between the bands, 9.8 to 10 and 10.4 to 10.5, select nothing.
                Vector3 pointInWorld  = Camera.main.ScreenToWorldPoint(new Vector3(initTouch.position.x, initTouch.position.y, 1F));
               
                
                if (pointInWorld.z < 9.8 && pointInWorld.z > 9.5)
                {
                    PlayerBar = GameObject.FindGameObjectWithTag("BlueGoalKeeper");
                }
                else if (pointInWorld.z > 10 && pointInWorld.z < 10.4)
                {
                    PlayerBar = GameObject.FindGameObjectWithTag("BlueMidfield");
                }
                else if (pointInWorld.z > 10.5 && pointInWorld.z < 11.3)
                {
                    PlayerBar = GameObject.FindGameObjectWithTag("BlueForward");
                }
            
                // Outside the bands PlayerBar stays as it was: the rod being dragged, or an empty
                // placeholder at x 0, which the slide checks below leave in place.
                CurrentPositionX = PlayerBar.transform.position.x;
                // The step size is one thirtieth of the rod's x, applied along local y. At x 4.5,
                // one step is 0.15.
                origRot = PlayerBar.transform.position;
                rotX = origRot.x;
                rotY = origRot.y;
                deltaX = initTouch.position.x - touch.position.x;
                deltaY = initTouch.position.y - touch.position.y;
              
                // CurrentPositionX is a tally for this frame only. It is reread from the transform
                // next frame, and it lets later checks in this frame see earlier steps.
                if (deltaX > 0 && deltaY < 0 && CurrentPositionX < 6.26f && CurrentPositionX != -0.2f && CurrentPositionX != 0)
                {
                    PlayerBar.transform.Translate(0, -rotX / 30, 0);
                    CurrentPositionX = CurrentPositionX + -0.2f;
                }
                else if (deltaX < 0 && deltaY > 0 && CurrentPositionX > 3.81f && CurrentPositionX != -0.2f && CurrentPositionX != 0)
                {
                    PlayerBar.transform.Translate(0, rotX / 30, 0);
                    CurrentPositionX = CurrentPositionX + 0.2f;
                }

                // Spins by deltaY/50 in iTween RotateBy units of full turns over 16 seconds. A
                // 100-pixel swipe down gives 2, and one up gives -2.
                if (deltaX > 0 && deltaY > 0)
                {
                    iTween.RotateBy(PlayerBar, iTween.Hash("y", deltaY / 50, "time", 16, "transition", "easeInOutBack"));
                }

                else if (deltaX < 0 && deltaY < 0)
                {
                    iTween.RotateBy(PlayerBar, iTween.Hash("y", deltaY / 50, "time", 16, "transition", "easeInOutBack"));
                }

                if (deltaX > 50 && deltaY > 50 && CurrentPositionX > 3.81f && CurrentPositionX != -0.2f && CurrentPositionX != 0)
                {
                    iTween.RotateBy(PlayerBar, iTween.Hash("y", deltaY / 50, "time", 16, "transition", "easeInOutBack"));
                    PlayerBar.transform.Translate(0, rotX / 30, 0);
                    CurrentPositionX = CurrentPositionX + 0.2f;
                }

                else if (deltaX < -50 && deltaY < -50 && CurrentPositionX < 6.26f && CurrentPositionX != -0.2f && CurrentPositionX != 0)
                {
                    iTween.RotateBy(PlayerBar, iTween.Hash("y", deltaY / 50, "time", 16, "transition", "easeInOutBack"));
                    PlayerBar.transform.Translate(0, -rotX / 30, 0);
                    CurrentPositionX = CurrentPositionX + -0.2f;
                }
                // This pair is a separate if from the slide above, so one frame can step twice.
                // With deltaX 60, deltaY -40 and x 5, the first check steps by -5/30 and the tally
                // becomes 4.8. This check then also passes, rotating by -0.8 and stepping another
                // -5/30.
                if (deltaX > 50 && deltaY < -30 && CurrentPositionX < 6.26f && CurrentPositionX != -0.2f && CurrentPositionX != 0)
                {
                    iTween.RotateBy(PlayerBar, iTween.Hash("y", deltaY / 50, "time", 16, "transition", "easeInOutBack"));
                    PlayerBar.transform.Translate(0, -rotX / 30, 0);
                    CurrentPositionX = CurrentPositionX + -0.2f;
                }

                else if (deltaX < -50 && deltaY > 50 && CurrentPositionX > 3.81f && CurrentPositionX != -0.2f && CurrentPositionX != 0)
                {
                    iTween.RotateBy(PlayerBar, iTween.Hash("y", deltaY / 50, "time", 16, "transition", "easeInOutBack"));
                    PlayerBar.transform.Translate(0, rotX / 30, 0);
                    CurrentPositionX = CurrentPositionX + 0.2f;
                }
            }

            if (touch.phase == TouchPhase.Ended)
            {
                // Any touch ending clears the rod and zeroes initTouch, even while other fingers
                // are still down.
                PlayerBar = nullObject;
                initTouch = new Touch();
            }
        }
    }
}
