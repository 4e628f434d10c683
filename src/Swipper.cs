/*
 * Reports horizontal swipes when SwipeEventHandler is polled each frame. It records the world
 * point of a press, and on release returns 1 if the release lies left of the press or 2 otherwise,
 * provided the points are more than one unit apart. In every other case it returns 0.
 */
using UnityEngine;

public class Swipper : MonoBehaviour
{
    Vector2 mousePressedLocation;
    Vector2 mouseReleasedLocation;
    float minSwipeDistance;

    public Swipper()
    {
        this.ResetAll();
        minSwipeDistance = 1f;
    }

    public void ResetAll()
    {
        mousePressedLocation = new Vector2(0f, 0f);
        mouseReleasedLocation = new Vector2(0f, 0f);
    }

    public int SwipeEventHandler()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // A release is measured from the last recorded press, or from (0, 0) if none was seen
            // since ResetAll.
            mousePressedLocation = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        }

        if (Input.GetMouseButtonUp(0))
        {
            mouseReleasedLocation = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            // Vertical travel counts toward the distance, so a press at (0, 0) released at (0.1,
            // -2) is a swipe and returns 2. Equal x values also return 2.
            float swipDistance = Vector2.Distance(mousePressedLocation, mouseReleasedLocation);

            if (swipDistance > minSwipeDistance)
            {
                // Is Swipe
                if (mousePressedLocation.x > mouseReleasedLocation.x)
                {
                    // Left
                    return 1;
                }
                else
                {
                    // Right
                    return 2;
                }
            }
        }

        return 0;
    }
}
