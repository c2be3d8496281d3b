/*
 * Waits until enemy slots 0–11 each carry a Rigidbody and slots 12 and 13 are destroyed, then
 * marks waypoint 3 reached and sets the waypoint state to 4; complete latches after that in the
 * refuel area, as long as the mission has not failed and the helicopter has not crashed.
 */
using UnityEngine;

namespace SOLDANOR{
public class Complete_mission_14 : MonoBehaviour {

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

        // After the first success this block no longer runs, so splneno stays true even if the
        // enemies change later.
        if (!splneno)
        {


            // enemy needs at least fourteen entries.
            if (enemy[0].GetComponent<Rigidbody>() != null
            && enemy[1].GetComponent<Rigidbody>() != null
            && enemy[2].GetComponent<Rigidbody>() != null
            && enemy[3].GetComponent<Rigidbody>() != null
            && enemy[4].GetComponent<Rigidbody>() != null
            && enemy[5].GetComponent<Rigidbody>() != null
            && enemy[6].GetComponent<Rigidbody>() != null
            && enemy[7].GetComponent<Rigidbody>() != null
            && enemy[8].GetComponent<Rigidbody>() != null
            && enemy[9].GetComponent<Rigidbody>() != null
            && enemy[10].GetComponent<Rigidbody>() != null
            && enemy[11].GetComponent<Rigidbody>() != null
            && enemy[12] == null
            && enemy[13] == null)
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

        if (splneno && Refuel_Script.inRefuelCollider && !Mission_failed.missionFailed && !helicopter_script.crashedHelicopter)
        {
            complete = true;
        }
	}
}
}
