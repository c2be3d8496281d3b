/*
 * When an object named Collider enters, marks waypoint 1 reached and sets the waypoint state to 2.
 * In missions 6, 9, 10, 11, 15, 17, 18 and 21, any entering collider only sets inWaypoint.
 */
using UnityEngine;

namespace SOLDANOR{
public class waypoint1 : MonoBehaviour {

    public static bool inWaypoint;

    public void Start()
    {
        inWaypoint = false;
    }

    void OnTriggerEnter(Collider other) {

        if (target_waypoint.missionNr != 6
            && target_waypoint.missionNr != 9
            && target_waypoint.missionNr != 10
            && target_waypoint.missionNr != 11
            && target_waypoint.missionNr != 15
            && target_waypoint.missionNr != 17
            && target_waypoint.missionNr != 18
            && target_waypoint.missionNr != 21)
        {
        if (other.gameObject.name == "Collider")
        {
            target_waypoint.waypoint1_reached = true;
            target_waypoint.waypoint_nr = 2;
        }
        }
        else {
            inWaypoint = true;
        }
    }

    void Update() {
        // This also fires when other scripts set waypoint1_reached, so the object is destroyed at
        // the end of that frame.
        if (target_waypoint.waypoint1_reached)
        {
            Destroy(gameObject);
        }
    }
   
	
}
}
