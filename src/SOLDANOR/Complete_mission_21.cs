/*
 * Sets complete when trigger_landing_21.splneno holds and the helicopter is in the refuel collider
 * without having crashed.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Complete_mission_21 : MonoBehaviour
	{
		public static bool complete;
		public GameObject[] enemy;
		public static bool splneno;



		public void Awake ()
		{
			complete = false;
			splneno = false;
		}

		public void Update ()
		{
				if (Refuel_Script.inRefuelCollider && trigger_landing_21.splneno && !helicopter_script.crashedHelicopter)
				{
					complete = true;
				} 
		}
	}
}
