/*
 * Detects swipes with a single tracked finger and only logs their direction.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class SwipeMenuLevelScript : MonoBehaviour
{

    Vector2 StartPos;
    /// <summary>
    /// fingerId of the tracked touch, or -1 while no finger is tracked.
    /// </summary>
    int SwipeID = -1;

    float minMovement = 20;

    // Use this for initialization
    void Start()
    {

    }

    void Update()
    {

        foreach (Touch T in Input.touches)
        {
            Vector2 CurPos = T.position;
            // A new touch is tracked only when none is; other fingers are ignored until the
            // tracked one lifts or swipes.
            if (T.phase == TouchPhase.Began && SwipeID == -1)
            {
                SwipeID = T.fingerId;
                StartPos = CurPos;
            } 
            else if (T.fingerId == SwipeID)
            {
                Vector2 delta = CurPos - StartPos;
                // A move of more than 20 pixels from the start ends tracking, and the larger axis
                // decides the direction: a delta of (30, -10) has a length of about 31.6 and logs
                // a right swipe.
                if (T.phase == TouchPhase.Moved && delta.magnitude > minMovement)
                {
                    SwipeID = -1;
                    if (Mathf.Abs(delta.x) > Mathf.Abs(delta.y))
                    {
                        if (delta.x > 0)
                        {
                            Debug.Log("Swipe Right Found");
                        }
                        else
                        {
                            Debug.Log("Swipe Left Found");
                        }
                    }
                    else
                    {
                        if (delta.y > 0)
                        {
                            Debug.Log("Swipe Up Found");
                        }
                        else
                        {
                            Debug.Log("Swipe Down Found");
                        }
                    }
                }
                else if (T.phase == TouchPhase.Canceled || T.phase == TouchPhase.Ended)
                {
                    // Lifting or cancelling before the threshold frees tracking for the next
                    // touch.
                    SwipeID = -1;
                }
            }
        }
    }
}
