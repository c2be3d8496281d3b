/*
 * Once Rope_trigger.rescued is set, shows the forward marines and sets
 * Complete_mission_27.splneno. 150 seconds later it activates the return marines, smoke and VIP
 * landing trigger, spawns an explosion, destroys mh60_ai and shows mh60_ai_vrak.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR {
	public class marine_control : MonoBehaviour{
		public GameObject marines_forward;
		public GameObject marines_rev;
		public GameObject smoke;
		public GameObject landing_trigger_vip;
		public GameObject mh60_ai;
		public GameObject mh60_ai_vrak;
		public GameObject explosion;
		
		
		
		public void Start () {
			marines_forward.active = false;
			marines_rev.active = false;
			smoke.active = false;
			landing_trigger_vip.active = false;
			mh60_ai_vrak.active = false;
			explosion.active = false;
		}
		
		public void Update () {
			// Activating marines_forward makes this condition false afterwards, so the sequence
			// starts only once.
			if(Rope_trigger.rescued && !marines_forward.active){
				marines_forward.active = true;
				Complete_mission_27.splneno = true;
				StartCoroutine(Delay());
			}
		}
		
		public IEnumerator Delay(){
			yield return new WaitForSeconds(150);
			marines_rev.active = true;
			smoke.active = true;
			landing_trigger_vip.active = true;
			Instantiate(explosion).active = true;
			Destroy(mh60_ai); 
			mh60_ai_vrak.active = true;
			yield return null;
			
		}//end IEnumerator		
	}
}
