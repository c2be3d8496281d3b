/*
 * Every frame, turns this object to face the assigned transform.
 */
using UnityEngine;

public class Cam : MonoBehaviour
{
    public Transform cam;

    void Update()
    {
        transform.LookAt(cam);
    }
}
