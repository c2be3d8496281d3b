/*
 * Tracks two separate objectives. splneno1 latches when enemy slots 0 to 5 are destroyed and sets
 * waypoint 4, and splneno2 latches when terrorist slots 0 to 6 each carry a Rigidbody and sets
 * waypoint 5. complete needs both, plus the refuel collider, no failure and no crash.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Complete_mission_23 : MonoBehaviour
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
					enemy[2] == null && 
					enemy[3] == null && 
					enemy[4] == null && 
					enemy[5] == null)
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

			// Both checks run every frame. If the terrorist condition is met first, waypoint_nr
			// goes to 5 and then back to 4 when splneno1 latches in a later frame.
			if (!splneno2)
			{
				if (terrorist[0].GetComponent<Rigidbody>() != null 
					&& terrorist[1].GetComponent<Rigidbody>() != null 
					&& terrorist[2].GetComponent<Rigidbody>() != null 
					&& terrorist[3].GetComponent<Rigidbody>() != null 
					&& terrorist[4].GetComponent<Rigidbody>() != null 
					&& terrorist[5].GetComponent<Rigidbody>() != null 
					&& terrorist[6].GetComponent<Rigidbody>() != null)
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
