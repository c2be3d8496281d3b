/*
 * Moves this object forward at 100 units per second while exactly one finger is held still on the
 * screen.
 */
using UnityEngine;

public class Camera_test_move : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
        if (Input.touchCount == 1)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Stationary)
            {
                transform.position += transform.forward * 100f * Time.deltaTime;
            }
        }
    }
}
