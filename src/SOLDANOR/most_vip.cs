/*
 * Latches splneno and sets waypoint 4 once enemy slots 0 to 5 are destroyed and slots 6 to 9 each
 * carry a Rigidbody. Complete_mission_3 reads splneno, and Start clears it.
 */
using UnityEngine;

namespace SOLDANOR
{
public class most_vip : MonoBehaviour
{
	public GameObject[] enemy;
	public static bool splneno;

	public void Start ()
	{
		splneno = false;
	}

	public void Update ()
	{
		if (!splneno)
        {
			if (enemy[0] == null && enemy[1] == null && enemy[2] == null && enemy[3] == null && enemy[4] == null && enemy[5] == null && enemy[6].GetComponent<Rigidbody>() != null && enemy[7].GetComponent<Rigidbody>() != null && enemy[8].GetComponent<Rigidbody>() != null && enemy[9].GetComponent<Rigidbody>() != null)
			{
				splneno = true;
				target_waypoint.waypoint3_reached = true;
				target_waypoint.waypoint_nr = 4;
			}
			else
			{
				splneno = false;
			}
		}
	}
}

}
