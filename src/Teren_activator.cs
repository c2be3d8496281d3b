/*
 * Turns children 2, 3 and 4 on when a Teren_raycast ray hits this object and off otherwise. It
 * acts only once the helicopter is found and all three static hits have a collider. A slanted or
 * downward hit turns them on, and a forward hit does so only under 1000 units.
 */
using UnityEngine;

public class Teren_activator : MonoBehaviour {
	
	public GameObject player;  
	
	
	
	// Use this for initialization
	void Start () {
		player = GameObject.Find("player_Helicopter");
	}
	
	// Update is called once per frame
	void Update () {
    
		if (player && Teren_raycast.hit.collider != null && Teren_raycast.hit_ground.collider != null && Teren_raycast.hit_forward.collider != null) {
    
			if (Teren_raycast.hit.collider.gameObject == gameObject || Teren_raycast.hit_ground.collider.gameObject == gameObject ) {
				
				transform.GetChild(2).gameObject.SetActive(true);
				transform.GetChild(3).gameObject.SetActive(true);
				transform.GetChild(4).gameObject.SetActive(true);
				
				
			} else if (Teren_raycast.hit_forward.collider.gameObject == gameObject) {
				
				// A forward hit beyond 1000 units leaves the children in their current state.
				if (Teren_raycast.hit_forward.distance < 1000) {
					
					transform.GetChild(2).gameObject.SetActive(true);
					transform.GetChild(3).gameObject.SetActive(true);
					transform.GetChild(4).gameObject.SetActive(true);
				}
				
			} else {
				
				transform.GetChild(2).gameObject.SetActive(false);
				transform.GetChild(3).gameObject.SetActive(false);
				transform.GetChild(4).gameObject.SetActive(false);
			}
			
		}
		
	}
	
	
}
