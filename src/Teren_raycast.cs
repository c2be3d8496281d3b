/*
 * Casts three rays from this object each frame: one forward-down, one straight forward and one
 * straight down in world space. It keeps their hits in static fields for Teren_activator. A miss
 * leaves a hit with a null collider.
 */
using UnityEngine;

public class Teren_raycast : MonoBehaviour {
	
	public static RaycastHit hit;
	public static RaycastHit hit_forward;
	public static RaycastHit hit_ground;

    private Vector3 forward45;
    private Vector3 forward;

	// Update is called once per frame
	void Update () {
        forward45 = transform.forward - transform.up;
        forward = transform.forward + transform.forward;
  
        Physics.Raycast(transform.position + forward45, forward45, out hit);
        Physics.Raycast(transform.position + forward, forward, out hit_forward);
        Physics.Raycast(transform.position - Vector3.up, -Vector3.up, out hit_ground);

        
	}
}
