/*
 * When coll enters this trigger the boat is picked up: boat1 is swapped for boat_chopper, the sand
 * effect is suppressed, the waypoint advances and both missions' hooked flags are set, then the
 * trigger object is destroyed. Start resets this shared static state.
 */
using UnityEngine;

namespace SOLDANOR
{
public class Boat_trigger_1 : MonoBehaviour {
	public GameObject coll;
	public GameObject boat1;
	public GameObject boat_chopper;
	public static bool splneno;
	public static bool inTrigger;

	// Use this for initialization
	public void Start () 
	{
		boat_chopper.active = false;
		boat1.active = true;
		splneno = false;
		Sand_Effect.bez_nakladu = true;
		inTrigger = false;
		Complete_mission_20.hooked = false;
		Complete_mission_34.hooked = false;
	}

	public void OnTriggerEnter(Collider other)
	{
		if (Complete_mission_20.hooked == false || Complete_mission_34.hooked == false) 
		{
			if (other.gameObject  == coll)
			{
				splneno = true;
				Sand_Effect.bez_nakladu = false;
				// Missions 19 and 34 move to waypoint 3; any other mission moves to waypoint 2.
				if (target_waypoint.missionNr == 19 || target_waypoint.missionNr == 34)
				{
					target_waypoint.waypoint2_reached = true;
					target_waypoint.waypoint_nr = 3;
				} 
				else
				{
					target_waypoint.waypoint1_reached = true;
					target_waypoint.waypoint_nr = 2;
				}
				boat1.active = false;
				boat_chopper.active = true;
				Complete_mission_20.hooked = true;
				Complete_mission_34.hooked = true;
				Destroy(gameObject);
			}
		}
	}
}
}
