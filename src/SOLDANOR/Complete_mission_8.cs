/*
 * Latches splneno and moves the waypoint marker to 4 once the three listed enemies are destroyed.
 * Then sets complete when the helicopter is in the refuel trigger and has not crashed.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Complete_mission_8 : MonoBehaviour {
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
				if (enemy[0] == null && enemy[1] == null && enemy[2] == null) {
					splneno = true;
					target_waypoint.waypoint3_reached = true;
					target_waypoint.waypoint_nr = 4;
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
