/*
 * Waits until enemy slots 0–8 each carry a Rigidbody and slots 9 and 10 are destroyed, then marks
 * waypoint 1 reached and sets the waypoint state to 2; complete latches after that in the refuel
 * area, as long as the mission has not failed and the helicopter has not crashed.
 */
using UnityEngine;

namespace SOLDANOR{
public class Complete_mission_12 : MonoBehaviour {

    public static bool complete;
    public GameObject[] enemy;
    public static bool splneno;

	// Use this for initialization
	void Awake () {
        complete = false;
        splneno = false;
	}
	
	// Update is called once per frame
	void Update () {

        if (!splneno)
        {
            // The && chain stops at the first slot that fails, and once splneno is set this check
            // is skipped entirely; enemy needs at least eleven entries.
            if (enemy[0].GetComponent<Rigidbody>() != null
            && enemy[1].GetComponent<Rigidbody>() != null
            && enemy[2].GetComponent<Rigidbody>() != null
            && enemy[3].GetComponent<Rigidbody>() != null
            && enemy[4].GetComponent<Rigidbody>() != null
            && enemy[5].GetComponent<Rigidbody>() != null
            && enemy[6].GetComponent<Rigidbody>() != null
            && enemy[7].GetComponent<Rigidbody>() != null
            && enemy[8].GetComponent<Rigidbody>() != null
            && enemy[9] == null
            && enemy[10] == null)
            {
                splneno = true;
                waypoint1.inWaypoint = true;
                target_waypoint.waypoint1_reached = true;
                target_waypoint.waypoint_nr = 2;
            }
            else
            {
                splneno = false;
            }
        }



        if (splneno && Refuel_Script.inRefuelCollider && !Mission_failed.missionFailed && !helicopter_script.crashedHelicopter)
        {
            complete = true;
        }
	}
}
}
