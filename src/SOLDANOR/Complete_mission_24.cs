/*
 * Latches splneno and sets waypoint 4 once all three GUI_target_switch target flags are true. It
 * then sets complete at the refuel collider if the mission has not failed and the helicopter has
 * not crashed.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Complete_mission_24 : MonoBehaviour
	{
		public static bool complete;
		public GameObject[] enemy;
		public GameObject[] terrorist;
		public static bool splneno;



		public void Awake ()
		{
			complete = false;
			splneno = false;
			// Clears the same static flags that GUI_target_switch sets in its own Awake, which
			// pre-marks them for missionNr 25.
			GUI_target_switch.target1_marked = false;
			GUI_target_switch.target2_marked = false;
			GUI_target_switch.target3_marked = false;
		}

		public void Update ()
		{
			if (!splneno)
            {
				if (GUI_target_switch.target1_marked == true && GUI_target_switch.target2_marked == true && GUI_target_switch.target3_marked == true)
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

				if (splneno == true && Refuel_Script.inRefuelCollider && !Mission_failed.missionFailed && !helicopter_script.crashedHelicopter)
				{
					complete = true;
				}
		}
	}
}
