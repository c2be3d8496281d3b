/*
 * Watches fifteen enemies. When the first eight each have a Rigidbody and the other seven are
 * destroyed, splneno latches and the war audio stops. complete is set from refuelling, the VIP
 * landing flag and the crash flag alone, without looking at splneno.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Complete_mission_5 : MonoBehaviour {
		public static bool complete;
		public GameObject[] enemy;
		public static bool splneno;
		
		public AudioSource war_audio;
		// Use this for initialization
		public void Awake () {
			complete = false;
			splneno = false;
		}
	
		// Update is called once per frame
		public void Update () {
			if (splneno == false) {
				if(enemy[0].GetComponent<Rigidbody>() != null && enemy[1].GetComponent<Rigidbody>() != null && enemy[2].GetComponent<Rigidbody>() != null && enemy[3].GetComponent<Rigidbody>() != null && enemy[4].GetComponent<Rigidbody>() != null && enemy[5].GetComponent<Rigidbody>() != null && enemy[6].GetComponent<Rigidbody>() != null && enemy[7].GetComponent<Rigidbody>() != null && enemy[8] == null && enemy[9] == null && enemy[10] == null && enemy[11] == null && enemy[12] == null && enemy[13] == null && enemy[14] == null){
					splneno = true;
					// Runs once per scene run, because splneno guards the block and only Awake
					// clears it.
					war_audio.Stop();
				} else {
					splneno = false;
				}
			}
			if (Refuel_Script.inRefuelCollider == true){
				if (trigger_landing_vip.splneno == true){
					if (helicopter_script.crashedHelicopter == false) {
						complete = true;
					}	
				}
			}
		}
	}
}
