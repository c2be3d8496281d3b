/*
 * When the assigned collider enters this trigger, swaps the plain boat for the one carried by the
 * helicopter and records the pickup in shared static flags. Start sets the opening state: the
 * plain boat is shown and the flags are reset. The swap happens only once, because it sets
 * Complete_mission_20.hooked and destroys this trigger object.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR
{
    public class Boat_trigger_3 : MonoBehaviour
    {

        public GameObject coll;
        public GameObject boat1;
        public GameObject boat_chopper;
        public static bool splneno;


        public void Start()
        {
            boat_chopper.active = false;
            boat1.active = true;
            splneno = false;

            Sand_Effect.bez_nakladu = true;
        }

        void OnTriggerEnter(Collider other)
        {

            if (!Complete_mission_20.hooked)
            {
                if (other.gameObject == coll)
                {
                    splneno = true;

                    Sand_Effect.bez_nakladu = false;

                    // The pickup moves the waypoint chain on to 4 only in mission 20.
                    if (target_waypoint.missionNr == 20)
                    {
                        target_waypoint.waypoint3_reached = true;
                        target_waypoint.waypoint_nr = 4;
                    }

                    boat1.active = false;
                    boat_chopper.active = true;

                    Complete_mission_20.hooked = true;
                    Destroy(gameObject);
                }
            }
        }

    }

}
