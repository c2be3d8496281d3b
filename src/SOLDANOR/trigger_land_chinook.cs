/*
 * When the target vehicle enters, marks the landing safe if Complete_mission_33 has already
 * latched its objective, and otherwise sets failed.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class trigger_land_chinook : MonoBehaviour {
		public GameObject target_vehicle;
		public static bool safe;
		public static bool failed;
		// Use this for initialization
		public void Start () {
			safe = false;
			failed = false;
		}
	
		public void OnTriggerEnter(Collider other)
		{
			if (other.gameObject == target_vehicle){
				if (Complete_mission_33.splneno == true)
					safe = true;
				else
				{
					safe = false;
					failed = true;
				}
			}
		}
	}
}
