/*
 * Latches splneno when enemies 0 to 4 each have a Rigidbody and enemies 5 and 6 are destroyed.
 * complete turns true whenever the helicopter is in the refuel trigger, trigger_landing reports
 * done and it has not crashed, whatever splneno holds.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Complete_mission_6 : MonoBehaviour {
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
				if(enemy[0].GetComponent<Rigidbody>() != null && enemy[1].GetComponent<Rigidbody>() != null && enemy[2].GetComponent<Rigidbody>() != null && enemy[3].GetComponent<Rigidbody>() != null && enemy[4].GetComponent<Rigidbody>() != null && enemy[5] == null && enemy[6] == null) {
					splneno = true;
				} else {
					splneno = false;
				}
			}
			if (Refuel_Script.inRefuelCollider == true){
				if (trigger_landing.splneno == true){
					if (helicopter_script.crashedHelicopter == false) {
						complete = true;
					}	
				}
			}
		}
	}
}
