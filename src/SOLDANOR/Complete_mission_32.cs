/*
 * Checks each frame whether the mission is done. Once Rope_trigger reports a rescue, splneno
 * latches and the waypoint marker moves to 3. complete turns true when trigger_landing_vip is also
 * done and the helicopter is refuelling, not failed and not crashed.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Complete_mission_32 : MonoBehaviour {
		public static bool complete;
		public GameObject[] enemy;
		public GameObject[] friendly;
		public static bool splneno;
		
		// Use this for initialization
		public void Awake () {
			// Static fields keep their values across scene loads, so Awake clears them for each
			// run.
			complete = false;
			splneno = false;
		}
	
		// Update is called once per frame
		public void Update () {
			if (splneno == false) {
				if (Rope_trigger.rescued == true) {
					splneno = true;
					target_waypoint.waypoint2_reached = true;
					target_waypoint.waypoint_nr = 3;
				} else {
					splneno = false;
				}
			}
			if (splneno == true && trigger_landing_vip.splneno == true) {
				if (Refuel_Script.inRefuelCollider == true) {
					if (Mission_failed.missionFailed == false) {
						if (helicopter_script.crashedHelicopter == false) {
							complete = true;
						}	
					}
				}
			}
		}
	}
}
