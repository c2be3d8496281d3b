/*
 * Latches splneno and moves the waypoint to number 5 once enemy slots 0 to 8 each carry a
 * Rigidbody and slots 9 to 11 are destroyed. complete also needs trigger_landing_in_31.splneno,
 * the refuel collider, no mission failure and no crash.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Complete_mission_31 : MonoBehaviour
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
				if (enemy[0].GetComponent<Rigidbody>() != null && 
					enemy[1].GetComponent<Rigidbody>() != null && 
					enemy[2].GetComponent<Rigidbody>() != null && 
					enemy[3].GetComponent<Rigidbody>() != null && 
					enemy[4].GetComponent<Rigidbody>() != null && 
					enemy[5].GetComponent<Rigidbody>() != null && 
					enemy[6].GetComponent<Rigidbody>() != null && 
					enemy[7].GetComponent<Rigidbody>() != null && 
					enemy[8].GetComponent<Rigidbody>() != null && 
					enemy[9] == null &&
					enemy[10] == null &&
					enemy[11] == null  
					)
				{
					splneno = true;
					target_waypoint.waypoint4_reached = true;
					target_waypoint.waypoint_nr = 5;
				}
				else
				{
					splneno = false;
				}
			}

			// This check runs every frame, even after splneno has latched, and nothing here sets
			// complete back to false.
			if (trigger_landing_in_31.splneno == true && splneno == true && Refuel_Script.inRefuelCollider && !Mission_failed.missionFailed && !helicopter_script.crashedHelicopter)
			{
				complete = true;
			}
		}
	}

}
