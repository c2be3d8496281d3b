/*
 * Waits until all sixteen listed enemies are destroyed, then latches splneno and moves the
 * waypoint marker to 3. From then on, complete turns true the first frame the helicopter is in the
 * refuel trigger and has not crashed.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Complete_mission_7 : MonoBehaviour {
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
				// Unity's == treats a destroyed object as null, so each slot passes once its enemy
				// is destroyed.
				if (enemy[0] == null && enemy[1] == null && enemy[2] == null && enemy[3] == null && enemy[4] == null && enemy[5] == null && enemy[6] == null && enemy[7] == null && enemy[8] == null && enemy[9] == null && enemy[10] == null && enemy[11] == null && enemy[12] == null && enemy[13] == null && enemy[14] == null && enemy[15] == null) {
					splneno = true;
					target_waypoint.waypoint2_reached = true;
					target_waypoint.waypoint_nr = 3;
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
