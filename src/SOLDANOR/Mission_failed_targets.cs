/*
 * Sets the shared friendly_fire flag from the state of the enemy array until the mission is marked
 * failed.
 */
using UnityEngine;

namespace SOLDANOR {
public class Mission_failed_targets : MonoBehaviour {

	public GameObject[] enemy;
	public static bool friendly_fire = false;

	void Start ()
	{
		Mission_failed.missionFailed = false;

		friendly_fire = false;
	}

	void Update ()
	{
		if (!Mission_failed.missionFailed)
		{
			// Mission 26 reads only the first four entries and trips once all four are destroyed.
			// Other missions read nine entries and trip when any of the first seven has a
			// Rigidbody or the eighth or ninth is gone. Once set, the flag stays true here.
			if (target_waypoint.missionNr == 26)
			{
				if (enemy[0] == null && enemy[1] == null && enemy[2] == null && enemy[3] == null)
				{
					friendly_fire = true;
				}
			}
			else
			{
				if (enemy[0].GetComponent<Rigidbody>() != null || enemy[1].GetComponent<Rigidbody>() != null || enemy[2].GetComponent<Rigidbody>() != null || enemy[3].GetComponent<Rigidbody>() != null || enemy[4].GetComponent<Rigidbody>() != null || enemy[5].GetComponent<Rigidbody>() != null || enemy[6].GetComponent<Rigidbody>() != null || enemy[7] == null || enemy[8] == null)
				{
					friendly_fire = true;
				}
			}
			
			
		}
	}
}
}
