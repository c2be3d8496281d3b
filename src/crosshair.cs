/*
 * Holds inspector links to a gun emitter and a target point; its Update does nothing.
 */
using UnityEngine;


public class crosshair : MonoBehaviour
{

    public GameObject gun_Emitter_Object;
    public GameObject targetpoint;

    public void Update()
    {
    }
}
