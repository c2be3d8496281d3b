/*
 * Sets complete once trigger_landing_vip.splneno holds and the uncrashed helicopter is in the
 * refuel collider; only Awake clears it.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Complete_mission_2 : MonoBehaviour
	{

		public static bool complete;



		public void Awake ()
		{
			complete = false;
		}

		public void Update ()
		{
			if (Refuel_Script.inRefuelCollider && trigger_landing_vip.splneno && !helicopter_script.crashedHelicopter )
			{
				complete = true;
			} 
		}
	}

}
