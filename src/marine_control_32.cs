/*
 * Once Rope_trigger.rescued is set, detaches the ropes from their parent and shows the forward
 * marines. 150 seconds later it shows the return marines, smoke and the VIP landing trigger.
 */
using UnityEngine;
using System.Collections;

public class marine_control_32 : MonoBehaviour{
	public GameObject marines_forward;
	public GameObject marines_rev;
	public GameObject smoke;
	public GameObject landing_trigger_vip;
	public GameObject ropes;

	public void Start () {
		marines_forward.active = false;
		marines_rev.active = false;
		smoke.active = false;
	}
	
	public void Update () {
		// Activating marines_forward turns this check off, so the sequence runs once.
		if(Rope_trigger.rescued && !marines_forward.active){
			ropes.transform.parent = null;
			marines_forward.active = true;
			StartCoroutine(Delay());
		}
	}

	public IEnumerator Delay(){
		yield return new WaitForSeconds(150);
		marines_rev.active = true;
		smoke.active = true;
		landing_trigger_vip.active = true;
		yield return null;

	}//end IEnumerator
}
