/*
 * Polls each frame whether the first seventeen enemy slots carry a Rigidbody and slots 17 to 23
 * are gone. The first time both hold, it latches splneno and moves the shared waypoint to number
 * 3. complete then becomes true once the helicopter sits in the refuel collider without having
 * crashed.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Complete_mission_16 : MonoBehaviour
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
			if (!splneno)
            {
				// Destroyed objects compare equal to null under Unity's equality, so slots 17 to
				// 23 pass once those enemies are destroyed; the array needs at least 24 entries.
				if (enemy[0].GetComponent<Rigidbody>() != null && 
					enemy[1].GetComponent<Rigidbody>() != null && 
					enemy[2].GetComponent <Rigidbody>() != null && 
					enemy[3].GetComponent<Rigidbody>() != null && 
					enemy[4].GetComponent<Rigidbody>() != null && 
					enemy[5].GetComponent<Rigidbody>() != null && 
					enemy[6].GetComponent<Rigidbody>() != null && 
					enemy[7].GetComponent<Rigidbody>() != null && 
					enemy[8].GetComponent <Rigidbody>() != null && 
					enemy[9].GetComponent<Rigidbody>() != null && 
					enemy[10].GetComponent<Rigidbody>() != null && 
					enemy[11].GetComponent<Rigidbody>() != null && 
					enemy[12].GetComponent<Rigidbody>() != null && 
					enemy[13].GetComponent<Rigidbody>() != null && 
					enemy[14].GetComponent <Rigidbody>() != null && 
					enemy[15].GetComponent<Rigidbody>() != null &&
					enemy[16].GetComponent<Rigidbody>() != null &&					
					enemy[17] == null &&
					enemy[18] == null &&
					enemy[19] == null &&
					enemy[20] == null &&
					enemy[21] == null &&
					enemy[22] == null &&
					enemy[23] == null)

				{
					splneno = true;
					target_waypoint.waypoint2_reached = true;
					target_waypoint.waypoint_nr = 3;
				}
				else
				{
					splneno = false;
				}
			}

				if (Refuel_Script.inRefuelCollider && splneno == true && !helicopter_script.crashedHelicopter)
				{
					complete = true;
				}
		}
	}
}
