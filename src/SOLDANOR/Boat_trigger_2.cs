/*
 * When coll enters this trigger the boat is set down: boat_chopper is shown, both missions' hooked
 * flags are cleared, splneno is set for boat_collision and Complete_mission_34 to read, and the
 * trigger object is destroyed.
 */
using UnityEngine;

namespace SOLDANOR
{
public class Boat_trigger_2 : MonoBehaviour {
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

	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject  == coll)
		{
			boat2.active = false;
			boat_chopper.active = true;
			Complete_mission_20.hooked = false;
			Complete_mission_34.hooked = false;
			splneno = true;
			// Mission 20 moves to waypoint 3 and mission 34 to waypoint 4; other missions keep
			// their waypoint.
			if (target_waypoint.missionNr == 20) {
				splneno = true;
				target_waypoint.waypoint2_reached = true;
				target_waypoint.waypoint_nr = 3;
			} else {
				if (target_waypoint.missionNr == 34) 
				{
					splneno = true;
					target_waypoint.waypoint3_reached = true;
					target_waypoint.waypoint_nr = 4;
				}
			}
			Destroy(gameObject);
		}
	}
}
}
