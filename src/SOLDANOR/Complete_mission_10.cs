/*
 * Once enemy slots 0 and 1 are both destroyed, records that in splneno and moves the waypoint
 * state to 4; complete latches when that, the VIP landing and the refuel area all hold without a
 * crash.
 */
using UnityEngine;

namespace SOLDANOR{
public class Complete_mission_10 : MonoBehaviour {

    public static bool complete;
    public GameObject[] enemy;
    public static bool splneno;

	// Use this for initialization
	public void Awake () {
        complete = false;
        splneno = false;
	}
	
	// Update is called once per frame
	void Update () {

        if (!splneno)
        {
            // Destroyed Unity objects compare equal to null, so this holds once both are gone.
            if (enemy[0] == null && enemy[1] == null)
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

        if (trigger_landing_vip.splneno && splneno && Refuel_Script.inRefuelCollider && !helicopter_script.crashedHelicopter)
        {
            complete = true;
        }
	}
}
}
