/*
 * Latches splneno and waypoint 4 as soon as Boat_trigger_2.inTrigger is true, then sets complete
 * while the helicopter is in the refuel collider and has not crashed.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Complete_mission_19 : MonoBehaviour
	{
		public static bool complete;
		public GameObject[] enemy;
		public static bool splneno;

		public void Awake ()
		{
			complete = false;
			splneno = false;
		}

		public void Update ()
		{
			if (!splneno)
            {
				if (Boat_trigger_2.inTrigger)
				{
					splneno = true;
					target_waypoint.waypoint3_reached = true;
					target_waypoint.waypoint_nr = 4;
				}
				else
				{
					splneno = false;
				}
			}

				if (Refuel_Script.inRefuelCollider && splneno == true && !helicopter_script.crashedHelicopter)
				{
					complete = true;
				}
		}
	}
}
