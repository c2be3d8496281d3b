/*
 * Decides each frame whether mission 20 is complete. Collisions between layers 2 and 22 are
 * ignored unless hooked is set. splneno1 and splneno2 latch the inTrigger flags that the boat
 * collision scripts set after each delivery, and the first latch of each also moves the waypoint.
 * Completion needs both latches, presence in the refuel collider and no crash. Awake resets every
 * flag.
 */
using UnityEngine;

namespace SOLDANOR
{
    public class Complete_mission_20 : MonoBehaviour
    {
        public static bool complete;
        public GameObject[] enemy;
        public static bool splneno1;
        public static bool splneno2;
        public static bool hooked;

        public void Awake()
        {
            complete = false;
            splneno1 = false;
            splneno2 = false;
            hooked = false;
        }

        public void Update()
        {
            if (hooked == false)
            {
                Physics.IgnoreLayerCollision(2, 22, true);
            }
            else
            {
                Physics.IgnoreLayerCollision(2, 22, false);
            }
            // Once a latch is true it is not cleared here, so its waypoint step runs only on the
            // first frame the trigger flag is seen.
            if (splneno1 == false)
            {
                if (Boat_trigger_2.inTrigger == true)
                {
                    splneno1 = true;
                    target_waypoint.waypoint2_reached = true;
                    target_waypoint.waypoint_nr = 3;
                }
                else
                {
                    splneno1 = false;
                }
            }

            if (splneno2 == false)
            {
                if (Boat_trigger_4.inTrigger == true)
                {
                    splneno2 = true;
                    target_waypoint.waypoint4_reached = true;
                    target_waypoint.waypoint_nr = 5;
                }
                else
                {
                    splneno2 = false;
                }
            }

            if (Refuel_Script.inRefuelCollider && splneno1 && splneno2 &&
                !helicopter_script.crashedHelicopter)
            { 
                complete = true;
            }
        }
    }
}
