/*
 * Latches splneno and moves the waypoint marker to 2 once Rescue_trigger.rescued is set, which
 * happens after the player collider stays in the rescue trigger for over ten seconds. Then sets
 * complete when refuelling without a crash.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Complete_mission_9 : MonoBehaviour {
		public static bool complete;
		public GameObject[] enemy;
		public static bool splneno;
		
		// Use this for initialization
		public void Awake () {
			complete = false;
			splneno = false;
		}
	
		// Update is called once per frame
		public void Update () {
			if (splneno == false) {
				if (Rescue_trigger.rescued == true) {
					splneno = true;
					target_waypoint.waypoint1_reached = true;
					target_waypoint.waypoint_nr = 2;
				} else {
					splneno = false;
				}
			}
			if (splneno == true){
				if (Refuel_Script.inRefuelCollider == true){
					if (helicopter_script.crashedHelicopter == false) {
						complete = true;
					}	
				}
			}
		}
	}
}
