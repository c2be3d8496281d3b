/*
 * Decides each frame whether mission 34 is complete, with the same hooked-driven toggle of
 * collisions between layers 2 and 22. splneno1 and splneno2 latch the splneno flags of
 * Boat_trigger_1 and Boat_trigger_2, which are set on pickup and on set-down. Awake resets every
 * flag.
 */
using UnityEngine;

namespace SOLDANOR
{
    public class Complete_mission_34 : MonoBehaviour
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
            if (splneno1 == false)
            {
                if (Boat_trigger_1.splneno == true)
                {
                    splneno1 = true;
                }
                else
                {
                    splneno1 = false;
                }
            }

            if (splneno2 == false)
            {
                if (Boat_trigger_2.splneno == true)
                {
                    splneno2 = true;
                }
                else
                {
                    splneno2 = false;
                }
            }

            // Completion reads the trigger flags directly rather than the latches, together with
            // presence in the refuel collider and no crash; once set, complete is not cleared
            // here.
            if (Refuel_Script.inRefuelCollider && Boat_trigger_1.splneno && Boat_trigger_2.splneno &&
                !helicopter_script.crashedHelicopter)
            {
                complete = true;
            }
        }
    }
}
