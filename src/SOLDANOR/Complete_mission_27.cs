/*
 * Latches splneno once Rope_trigger.rescued is true. It sets complete when
 * trigger_landing_vip.splneno also holds at the refuel collider with no mission failure or crash,
 * and it changes no waypoint.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Complete_mission_27 : MonoBehaviour
	{
		public static bool complete;
		public GameObject[] enemy;
		public GameObject[] friendly;
		public static bool splneno;



		public void Awake ()
		{
			complete = false;
			splneno = false;
		}

		public void Update ()
		{
			if (!splneno)
            {
				if (Rope_trigger.rescued == true)
				{
					splneno = true;
				}
                else
                {
					splneno = false;
                }
			}

			if (splneno == true && trigger_landing_vip.splneno && Refuel_Script.inRefuelCollider && !Mission_failed.missionFailed && !helicopter_script.crashedHelicopter)
			{
				complete = true;
			}
		}
	}
}
