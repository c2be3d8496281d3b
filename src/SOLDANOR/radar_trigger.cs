/*
 * Flags the player as spotted once its Collider is inside this trigger while the dashboard
 * altitude value exceeds 120; spotted stays true until Start runs again.
 */
using UnityEngine;

namespace SOLDANOR {
public class radar_trigger : MonoBehaviour {

	public Collider player;
	public static bool inTrigger;
	public static bool spotted = false;

	void Start ()
	{
		spotted = false;
		inTrigger = false;
	}

	void Update ()
	{
		if (inTrigger == true && Dashboard_Gauges_Script.vyskaInt > 120)
		{
			spotted = true;
		}
	}
	
	void OnTriggerStay(Collider other) 
	{
		if (other.gameObject.name == "Collider") 
		{
			inTrigger = true;
			print ("IN TRIGGER");
		}
	}
	
	void OnTriggerExit(Collider other) 
	{	
		if (other.gameObject.name == "Collider") 
		{
			inTrigger = false;
			print ("OUT OF TRIGGER");
		}
	}
}
}
