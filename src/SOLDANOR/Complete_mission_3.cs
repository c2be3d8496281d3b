/*
 * Sets complete once most_vip.splneno holds and the helicopter is in the refuel collider without
 * having crashed.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Complete_mission_3 : MonoBehaviour
	{
		public static bool complete;


		public void Awake ()
		{
			complete = false;
		}

		public void Update ()
		{
			if (Refuel_Script.inRefuelCollider && most_vip.splneno == true && !helicopter_script.crashedHelicopter )
			{
				complete = true;
			} 

		}
	}

}
