/*
 * Converts each left click to a world point and casts a zero-length 2D ray there to find the
 * collider under the pointer.
 */
using UnityEngine;

public class BowlDownSoloObject : MonoBehaviour
{
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            Vector2 mousePos2D = new Vector2(mousePos.x, mousePos.y);

            RaycastHit2D hit = Physics2D.Raycast(mousePos2D, Vector2.zero, 0.0f);

            if (hit)
            {
            }
        }
    }
}
