/*
 * Sets complete once waypoint 3 is reached and the uncrashed helicopter is in the refuel collider;
 * Awake also clears Refuel_Script.refuelReady.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Complete_mission_29 : MonoBehaviour
	{
		public static bool complete;



		public void Awake ()
		{
			Refuel_Script.refuelReady = false;
			complete = false;

		}

		public void Update ()
		{

			if (Refuel_Script.inRefuelCollider && target_waypoint.waypoint3_reached && !helicopter_script.crashedHelicopter)
			{
				complete = true;
			}
		}
	}
}
