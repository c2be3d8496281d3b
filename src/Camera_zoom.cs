using UnityEngine;

public class Camera_zoom : MonoBehaviour
{
    /// <summary>
    /// Holds the finger spread from the previous two-finger event. The first event of a new pinch
    /// compares against the last spread of the previous one.
    /// </summary>
    float touchDifference;

    void OnGUI()
    {
        if (Input.touchCount == 2)
        {
            Touch firstTouch = Input.GetTouch(0);
            Touch secondTouch = Input.GetTouch(1);
            float distance = (firstTouch.position - secondTouch.position).magnitude;

            Vector3 cameraPosition = Camera.main.transform.position;
            // Each pixel of spread moves the camera 0.01 along z. Widening by 200 pixels moves it
            // 2 units.
            cameraPosition.z += (distance - touchDifference) / 100f;
            Camera.main.transform.position = cameraPosition;
            touchDifference = distance;

            for (int i = 0; i < 2; i++)
            {
                float touchX = Input.GetTouch(i).position.x;
                float touchY = Input.GetTouch(i).position.y;
                // GUI y grows downward while touch y grows upward, so y is flipped against 320.
                GUI.Label(new Rect(touchX, 320f - touchY, 300f, 20f), "Touch#" + (i + 1));
            }
        }
    }
}
