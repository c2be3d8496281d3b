/*
 * Splits the enemy array into two objectives: slots 0 to 2 destroyed latches splneno1 and waypoint
 * 4, and slots 3 and 4 destroyed latches splneno2 and waypoint 5. complete needs both plus the
 * refuel collider, no failure and no crash.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Complete_mission_25 : MonoBehaviour
	{
		public static bool complete;
		public GameObject[] enemy;
		public GameObject[] terrorist;
		public static bool splneno1;
		public static bool splneno2;



		public void Awake ()
		{
			complete = false;
			splneno1 = false;
			splneno2 = false;
		}

		public void Update ()
		{
			if (!splneno1)
            {
				if (enemy[0] == null &&
					enemy[1] == null &&
					enemy[2] == null)
				{
					splneno1 = true;
					target_waypoint.waypoint3_reached = true;
					target_waypoint.waypoint_nr = 4;
				}
				else
				{
					splneno1 = false;
				}
			}

			// Example: clearing slots 3 and 4 first leaves waypoint_nr at 5 until slots 0 to 2
			// fall, which sets it back to 4.
			if (!splneno2)
			{
				if (enemy[3] == null &&
					enemy[4] == null)
				{
					splneno2 = true;
					target_waypoint.waypoint4_reached = true;
					target_waypoint.waypoint_nr = 5;
				}
				else
				{
					splneno2 = false;
				}
			}

				if (splneno1 == true && splneno2 == true && Refuel_Script.inRefuelCollider && !Mission_failed.missionFailed && !helicopter_script.crashedHelicopter)
				{
					complete = true;
				}
		}
	}
}
