/*
 * Copies trigger_final.splneno, which is set when a Friendly-tagged collider enters that trigger,
 * into splneno with waypoint 5. It then sets complete at the refuel collider unless the mission
 * failed or the helicopter crashed.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Complete_mission_26 : MonoBehaviour
	{
		public static bool complete;
		public GameObject[] enemy;
		public GameObject[] friendly;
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
				if (trigger_final.splneno)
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

			if (splneno == true && Refuel_Script.inRefuelCollider && !Mission_failed.missionFailed && !helicopter_script.crashedHelicopter)
			{
				complete = true;
			}
		}
	}
}
