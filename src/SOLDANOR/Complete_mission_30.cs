/*
 * Latches splneno from trigger_landing_30.splneno, which that trigger sets on landing or after its
 * last soldier appears. It then sets complete at the refuel collider unless the mission failed or
 * the helicopter crashed.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Complete_mission_30 : MonoBehaviour
	{
		public static bool complete;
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
				if (trigger_landing_30.splneno == true)
				{
					splneno = true;
				}
                else
                {
					splneno = false;
                }
			}

			if (splneno == true && Refuel_Script.inRefuelCollider && !Mission_failed.missionFailed && !helicopter_script.crashedHelicopter)
			{
				complete = true;
			}
		}
	}

}
