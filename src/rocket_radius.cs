/*
 * Sets the static inRadius while the assigned player object is inside this trigger, which
 * raketomet_rotation_ai reads; every instance shares this one flag.
 */
using UnityEngine;

public class rocket_radius : MonoBehaviour {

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
        if (other.gameObject == player)
        {
                inRadius = false;
        }
    }
}
