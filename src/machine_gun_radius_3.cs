/*
 * Range trigger read by machine_gun_3. The player or wingman entering sets the static inRadius,
 * shared by all instances, and only the player leaving clears it.
 */
using UnityEngine;

public class machine_gun_radius_3 : MonoBehaviour {
	public static bool inRadius=false;
	public GameObject player;
	public GameObject wingman;

	// Use this for initialization
	public void Awake () {
		inRadius = false;
	}
	
	public void OnTriggerEnter(Collider other){
		if(other.gameObject == player || other.gameObject == wingman){
			inRadius = true;
		}
	}

	public void OnTriggerExit(Collider other){
		if(other.gameObject == player){
			inRadius = false;
		}
	}
}
