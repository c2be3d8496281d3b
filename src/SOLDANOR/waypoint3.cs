/*
 * Marks waypoint 3 reached when an object named Collider enters this trigger, then moves the
 * target to waypoint 4.
 */
using UnityEngine;

namespace SOLDANOR {
    // waypoint arrows
    public class waypoint3: MonoBehaviour
    {

        public void OnTriggerEnter(Collider other)
        {
            // Missions 6, 8, 10, 13, 14, 17, 18, 20, 21, 23, 24, 27, 28 and 30 through 34 ignore
            // this trigger, leaving the flag and waypoint_nr unchanged.
            if (other.gameObject.name == "Collider" && target_waypoint.missionNr != 6 && target_waypoint.missionNr != 8 && target_waypoint.missionNr != 10 && target_waypoint.missionNr != 13 && target_waypoint.missionNr != 14 && target_waypoint.missionNr != 17 && target_waypoint.missionNr != 18 && target_waypoint.missionNr != 20 && target_waypoint.missionNr != 21 && target_waypoint.missionNr != 23 && target_waypoint.missionNr != 24 && target_waypoint.missionNr != 27 && target_waypoint.missionNr != 28 && target_waypoint.missionNr != 30 && target_waypoint.missionNr != 31 && target_waypoint.missionNr != 32 && target_waypoint.missionNr != 33 && target_waypoint.missionNr != 34)
            {
                target_waypoint.waypoint3_reached = true;
                target_waypoint.waypoint_nr = 4;

            }

        }

        public void Update()
		{
            // The flag is static, so this object is removed the first frame it is true, wherever
            // it was set.
            if (target_waypoint.waypoint3_reached)
            {
                Destroy(gameObject);

            }
        }
    }
}
