/*
 * Sets its own static inRadius while the assigned player object is inside this trigger; it is
 * shared by every instance and reset in Awake.
 */
using UnityEngine;

public class rocket_radius_short_2 : MonoBehaviour {

	public GameObject player;
	public GameObject wingman;
	public static bool inRadius=false;


	// Use this for initialization
	public void Awake () {
		inRadius=false;
	}
	
	public void OnTriggerEnter (Collider other) {
			
		if(other.gameObject == player)
		{
			inRadius = true;
		}
	}
	
	public void OnTriggerExit(Collider other)
	{
		if(other.gameObject == player)
		{
			inRadius = false;
		}
	}
}
