/*
 * Latches splneno and sets waypoint 4 once both enemies are destroyed. Then sets complete when the
 * Chinook landing was safe and the helicopter is refuelling, not failed and not crashed.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Complete_mission_33 : MonoBehaviour {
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
				if (enemy[0] == null && enemy[1] == null) {
					splneno = true;
					target_waypoint.waypoint3_reached = true;
					target_waypoint.waypoint_nr = 4;
				} else {
					splneno = false;
				}
			}
			// Without braces, this if guards the whole block below. safe turns true only if the
			// target vehicle entered its trigger after splneno was set.
			if (trigger_land_chinook.safe == true)
			if (splneno == true){
				if (Refuel_Script.inRefuelCollider == true){
					if (Mission_failed.missionFailed == false){
						if (helicopter_script.crashedHelicopter == false) {
							complete = true;
						}	
					}
				}
			}
		}
	}
}
