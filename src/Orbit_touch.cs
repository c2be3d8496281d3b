/*
 * Holds public fields for a target, a distance, per-axis speeds, vertical limits and x/y values;
 * the class itself has no behaviour.
 */
using UnityEngine;

public class Orbit_touch : MonoBehaviour {
	
	public Transform target;
	public float distance = 10.0f;
	public float xSpeed = 250.0f;
	public float ySpeed = 120.0f;
	
	public float yMinLimit = -20f;
	public float yMaxLimit = 80f;
	
	public float x;
	public float y;
	
}
