/*
 * Once all six enemies in slots 0–5 are destroyed, marks waypoint 1 reached and sets the waypoint
 * state to 2; complete then latches in the refuel area while the mission has neither failed nor
 * crashed.
 */
using UnityEngine;

namespace SOLDANOR{
public class Complete_mission_11 : MonoBehaviour {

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
            if (enemy[0] == null && enemy[1] == null && enemy[2] == null && enemy[3] == null && enemy[4] == null && enemy[5] == null)
            {
                splneno = true;
                // Setting waypoint1_reached makes any waypoint1 object destroy itself on its next
                // Update.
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
