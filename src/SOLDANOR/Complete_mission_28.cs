/*
 * Latches splneno once marine_triger_out.nalozeno is true, which happens after its last delayed
 * soldier is shown. It then sets complete at the refuel collider unless the mission failed or the
 * helicopter crashed.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Complete_mission_28 : MonoBehaviour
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
				if (marine_triger_out.nalozeno == true)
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
