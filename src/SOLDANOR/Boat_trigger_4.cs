using UnityEngine;

namespace SOLDANOR
{
public class Boat_trigger_4 : MonoBehaviour {
	public GameObject coll;
	public GameObject boat2;
	public GameObject boat_chopper;
	public static bool splneno;
	public static bool inTrigger;

	// Use this for initialization
	public void Start () 
	{
		boat_chopper.active = false;
		boat2.active = false;
		splneno = false;
		inTrigger = false;
	}

	/// <summary>
	/// Delivery zone for the last boat; only mission 20 moves its waypoint forward here.
	/// </summary>
	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject  == coll)
		{
			splneno = true;
			// The load is set down, so the rotor sand effect may come back.
			Sand_Effect.bez_nakladu = true;
			if (target_waypoint.missionNr == 20) 
			{
				target_waypoint.waypoint4_reached = true;
				target_waypoint.waypoint_nr = 5;
			}
			boat2.active = false;
			boat_chopper.active = true;
			// Unhooking turns boat collisions back off through Complete_mission_20's layer rule.
			Complete_mission_20.hooked = false;
			Destroy(gameObject);
		}
	}
}
}
