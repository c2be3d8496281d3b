/*
 * Every physics step, snaps this object's position and rotation onto the assigned player
 * transform.
 */
using UnityEngine;

public class CokcpitCamPoint : MonoBehaviour {
    public Transform player;
    void Start()
    {
    }

    void FixedUpdate() { 
        transform.position = player.transform.position;
        transform.rotation = player.transform.rotation;
    }
    
}
