/*
 * Range trigger with one static inRadius flag shared by all instances. Any Friendly-tagged
 * collider entering sets it, and only the assigned player leaving clears it.
 */
using UnityEngine;

public class machine_gun_ground_radius_1 : MonoBehaviour {
	public static bool inRadius=false;
	public GameObject player;
	public GameObject wingman;

	// Use this for initialization
	public void Awake () {
		inRadius = false;
	}

	public void Update(){
	}
	
	public void OnTriggerEnter(Collider other){
		if(other.gameObject.tag=="Friendly"){
			inRadius = true;
		}
	}

	public void OnTriggerExit(Collider other){
		if(other.gameObject == player){
			inRadius = false;
		}
	}
}
