/*
 * Makes this collider solid for the boat helicopter but turns it into a trigger once the player
 * touches it, letting the player pass through.
 */
using UnityEngine;

public class more_hladina_boat : MonoBehaviour {

public GameObject boat_chopper;
public GameObject player;

	void OnCollisionEnter (Collision other) {
		if (other.gameObject == boat_chopper) {
			GetComponent<Collider>().isTrigger = false;
		}
		if (other.gameObject == player) {
			GetComponent<Collider>().isTrigger = true;
		}
	}
}
