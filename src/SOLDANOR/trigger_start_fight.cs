/*
 * When the player enters the trigger, the attached sound plays unless Complete_mission_35.splneno
 * is set. When a target-tagged object or target_vehicle enters, the static safe flag is set and
 * tank_smoke is destroyed if present.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class trigger_start_fight : MonoBehaviour {

		public GameObject target_vehicle;

		public void OnTriggerEnter(Collider other)
		{
			if(!Complete_mission_35.splneno)
			{
			if ( other.gameObject.tag == "Player" )
			{
				if (!GetComponent<AudioSource>().isPlaying)	
					GetComponent<AudioSource>().Play();
			}
			}
			if ( other.gameObject.tag == "target" || other.gameObject == target_vehicle)
			{
				Start_move_iMove_on_trigger.safe = true;
				if(Start_move_iMove_on_trigger.tank_smoke != null )
				{
					Destroy(Start_move_iMove_on_trigger.tank_smoke);
				}
			}
		}
	}
}
