/*
 * Tracks two enemy groups separately: slots 0–5 and slots 6–13 each count as done when every
 * member carries a Rigidbody. The first group marks waypoint 2 and sets the waypoint state to 3;
 * the second marks waypoint 3 and sets it to 4. complete latches once both groups are done, the
 * helicopter is in the refuel area, and there is no failure or crash.
 */
using UnityEngine;

namespace SOLDANOR{
public class Complete_mission_13 : MonoBehaviour {

    public static bool complete;
    public GameObject[] enemy;
    public static bool splneno1, splneno2;

    // Use this for initialization
    void Awake () {
        complete = false;
        splneno1 = false;
        splneno2 = false;
	}
	
	// Update is called once per frame
	void Update () {

        // The group that finishes last writes waypoint_nr last. If slots 6–13 finish first, the
        // state goes to 4 and then back to 3 when slots 0–5 finish.
        if (!splneno1)
        {
            if (enemy[0].GetComponent<Rigidbody>() != null
            && enemy[1].GetComponent<Rigidbody>() != null
            && enemy[2].GetComponent<Rigidbody>() != null
            && enemy[3].GetComponent<Rigidbody>() != null
            && enemy[4].GetComponent<Rigidbody>() != null
            && enemy[5].GetComponent<Rigidbody>() != null)
            {
                splneno1 = true;
                waypoint1.inWaypoint = true;
                target_waypoint.waypoint2_reached = true;
                target_waypoint.waypoint_nr = 3;
            }
            else
            {
                splneno1 = false;
            }
        }

        if (!splneno2)
        {
            // enemy needs at least fourteen entries for this group's checks.
            if (enemy[6].GetComponent<Rigidbody>() != null
            && enemy[7].GetComponent<Rigidbody>() != null
            && enemy[8].GetComponent<Rigidbody>() != null
            && enemy[9].GetComponent<Rigidbody>() != null
            && enemy[10].GetComponent<Rigidbody>() != null
            && enemy[11].GetComponent<Rigidbody>() != null
            && enemy[12].GetComponent<Rigidbody>() != null
            && enemy[13].GetComponent<Rigidbody>() != null)
            {
                splneno2 = true;
                waypoint1.inWaypoint = true;
                target_waypoint.waypoint3_reached = true;
                target_waypoint.waypoint_nr = 4;
            }
            else
            {
                splneno2 = false;
            }
        }

        if (splneno1 && splneno2 && Refuel_Script.inRefuelCollider && !Mission_failed.missionFailed && !helicopter_script.crashedHelicopter)
        {
            complete = true;
        }
	}
}
}
