/*
 * Removes this gear part once the helicopter's gear is flagged destroyed, and spins a wheel mesh
 * to match its WheelCollider near the ground.
 */
using UnityEngine;

namespace SOLDANOR{
public class Gear_collision : MonoBehaviour {
	public Collider collid;
	public static bool isRocking;
	
		public Vector3 centerOfMass;
		public Transform wGraphics;
		public WheelCollider colls;
	
	
	
	public void Update () {
		
		if (helicopter_script.gearDestroyed) {
			GetComponent<Renderer>().enabled = false;
			Destroy(collid);
			Destroy(gameObject);
		}
	}
	
	public void FixedUpdate () {
		// Spins only within 1 unit of ground; e.g. 120 rpm is 2 rev/s, so at 0.02 s per step the
		// mesh turns 14.4 degrees.
		if(Dashboard_Gauges_Script.groundHit.distance < 1) {
			if(colls != null){
		// Wheel speed in rotations per minute -> rotations per second.
				float wheelVelocity = colls.rpm / 60 ;
				
		// Rotations-per-second -> degrees-per-second.
				float rotationAngle = 360 * wheelVelocity * Time.fixedDeltaTime ;
				
				wGraphics.Rotate(Vector3.right * rotationAngle);
			}
		}
	}
	
}}
