/*
 * Each frame, latches splneno and moves the waypoint marker to 3 once enemies 0 to 8 each carry a
 * Rigidbody and enemy 9 is gone. Then sets complete while the helicopter is refuelling, not failed
 * and not crashed.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Complete_mission_35 : MonoBehaviour {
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
				// A component used as a bool is true when it exists. Unity's == reports a
				// destroyed object as null, so enemy 9 passes once destroyed.
				if (enemy[0].GetComponent<Rigidbody>() && enemy[1].GetComponent<Rigidbody>() && enemy[2].GetComponent<Rigidbody>() && enemy[3].GetComponent<Rigidbody>() && enemy[4].GetComponent<Rigidbody>() && enemy[5].GetComponent<Rigidbody>() && enemy[6].GetComponent<Rigidbody>() && enemy[7].GetComponent<Rigidbody>() && enemy[8].GetComponent<Rigidbody>() && enemy[9] == null) {
					splneno = true;
					target_waypoint.waypoint2_reached = true;
					target_waypoint.waypoint_nr = 3;
				} else {
					splneno = false;
				}
			}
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
