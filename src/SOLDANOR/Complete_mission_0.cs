/*
 * Latches the static complete flag once the helicopter is in the refuel area after waypoint 2
 * without a crash; Awake clears complete and refuelReady.
 */
using UnityEngine;

namespace SOLDANOR{
public class Complete_mission_0 : MonoBehaviour {

    public static bool complete;

	
	void Awake () {
        Refuel_Script.refuelReady = false;
        complete = false;
    }

    void Update() {
           
        if (Refuel_Script.inRefuelCollider && target_waypoint.waypoint2_reached && !helicopter_script.crashedHelicopter)
        {
            complete = true;
        }
    }
}
}
