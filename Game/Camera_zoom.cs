/*
 * Implements two-finger pinch zoom by moving the main camera along world z by the change in finger
 * distance, and labels each touch on screen.
 */
using UnityEngine;

[System.Serializable]
public class Camera_zoom : MonoBehaviour
{

    private float touchDifference;

    public void OnGUI()
    {
        if (Input.touchCount == 2)
        {
            Touch t1 = Input.GetTouch(0);
            Touch t2 = Input.GetTouch(1);

            float newTouchDifference = (t1.position - t2.position).magnitude;
            // Resetting the baseline when a finger lands avoids a jump. Fingers starting 400 px
            // apart give no movement; spreading to 500 then moves the camera +1 on z.
            if (t1.phase == TouchPhase.Began || t2.phase == TouchPhase.Began) touchDifference = newTouchDifference;

            Vector3 camPosition = Camera.main.transform.position;
            camPosition.z += (newTouchDifference - touchDifference) / 100;
            Camera.main.transform.position = camPosition;

            touchDifference = newTouchDifference;

            for (int i = 0; i < 2; i++)
            {
                float x  = Input.GetTouch(i).position.x;
                float y  = Input.GetTouch(i).position.y;

                // GUI y runs downward, so 320 - y flips the touch's bottom-up y; this lines up
                // only on a screen 320 pixels tall.
                GUI.Label(new Rect(x, 320 - y, 300, 20), "Touch#" + ((i + 1)));
            }
        }
    }
}
