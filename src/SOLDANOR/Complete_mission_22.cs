/*
 * Waits until all six enemy slots are destroyed, then latches splneno and moves the waypoint to
 * number 3. complete follows when the helicopter reaches the refuel collider while the mission has
 * not failed and the helicopter has not crashed.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Complete_mission_22 : MonoBehaviour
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
				if (enemy[0] == null && enemy[1] == null && enemy[2] == null && enemy[3] == null && enemy[4] == null && enemy[5] == null )
				{
					splneno = true;
					target_waypoint.waypoint2_reached = true;
					target_waypoint.waypoint_nr = 3;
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
