using UnityEngine;

public class Camera_zoom : MonoBehaviour
{
    /// <summary>
    /// Holds the finger spread from the previous two-finger event; a new pinch starts from its own.
    /// </summary>
    float touchDifference;

    void OnGUI()
    {
        if (Input.touchCount == 2)
        {
            Touch firstTouch = Input.GetTouch(0);
            Touch secondTouch = Input.GetTouch(1);
            float distance = (firstTouch.position - secondTouch.position).magnitude;
            if (firstTouch.phase == TouchPhase.Began || secondTouch.phase == TouchPhase.Began)
            {
                touchDifference = distance;
            }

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
                // GUI y grows downward while touch y grows upward, so y is flipped against the screen height.
                GUI.Label(new Rect(touchX, Screen.height - touchY, 300f, 20f), "Touch#" + (i + 1));
            }
        }
    }
}
