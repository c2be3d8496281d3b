/*
 * While Rescue_trigger.rescuing is set, this pulls the object toward chain[1] and then chain[4]
 * every frame, so chain needs at least five entries; vojak is shown only at low speed and is
 * hidden whenever rescuing is off or rescued is set.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR{
public class Rescue_target_moveDown : MonoBehaviour {
 public Transform[] chain;
 public GameObject vojak;
	// Use this for initialization
	public void Start () {
	vojak.active=false;

	}
	
	// Update is called once per frame
	public void Update () {
	 
  if (Rescue_trigger.rescuing) {
   // Integer divided by float gives a float: a rychlostInt of 30 gives 11.85, which is under 15,
   // so vojak is shown.
   if(Dashboard_Gauges_Script.rychlostInt/2.532f < 15)
   {
   vojak.active=true;
   }
   
   else
   {
   vojak.active=false;
   }
   transform.position = Vector3.Lerp (transform.position, chain[1].position, Time.deltaTime);
   transform.position = Vector3.Lerp (transform.position, chain[4].position, Time.deltaTime * 0.5f);
   }
   
   else {
   vojak.active=false;
   }
   if(Rescue_trigger.rescued)
   vojak.active = false;
	}
	
 public IEnumerator Delay (){
  
  yield return new WaitForSeconds(1);
 }
}
}
