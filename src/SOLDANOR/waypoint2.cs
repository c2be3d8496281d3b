/*
 * Marks waypoint 2 reached when an object named Collider enters this trigger, then moves the
 * target to waypoint 3.
 */
using UnityEngine;

namespace SOLDANOR {
    // waypoint arrows
    public class waypoint2: MonoBehaviour
    {

        public void OnTriggerEnter(Collider other)
        {
            // Missions 7, 12, 13, 15, 16, 19, 20, 21, 22, 30, 32, 34 and 35 ignore this trigger,
            // leaving the flag and waypoint_nr unchanged.
            if (other.gameObject.name == "Collider" && target_waypoint.missionNr != 7 && target_waypoint.missionNr != 12 && target_waypoint.missionNr != 13 && target_waypoint.missionNr != 15 && target_waypoint.missionNr != 16 && target_waypoint.missionNr != 19 && target_waypoint.missionNr != 20 && target_waypoint.missionNr != 21 && target_waypoint.missionNr != 22 && target_waypoint.missionNr != 30 && target_waypoint.missionNr != 32 && target_waypoint.missionNr != 34 && target_waypoint.missionNr != 35)
            {
                target_waypoint.waypoint2_reached = true;
                target_waypoint.waypoint_nr = 3;


            }

        }

        public void Update()
		{
            // The flag is static, so this object is removed the first frame it is true, wherever
            // it was set.
            if (target_waypoint.waypoint2_reached)
            {
                Destroy(gameObject);

            }
        }
    }
}
