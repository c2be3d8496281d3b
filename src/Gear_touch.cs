/*
 * Sets a shared static flag true on contact and false when a contact ends.
 */
using UnityEngine;


public class Gear_touch : MonoBehaviour {
	public static bool  gearTouch = false;
	
	// Use this for initialization
	public void Start () {
		gearTouch = false;
	}

	public void OnCollisionEnter() {
		gearTouch = true;
	}
	
	public void OnCollisionExit() {
		gearTouch = false;
	}
	
}
