/*
 * Shows this renderer whenever helicopter_script.rotor_Velocity is above 0.15, with no FLIR check;
 * Awake hides it first.
 */
using UnityEngine;

namespace SOLDANOR {
    // tail rotor animator
    public class vrtule_fast_tail_UH60: MonoBehaviour
    {
        public void Awake()
        {
            GetComponent<Renderer>().enabled = false;
        }

        public void Update()
        {
            // At exactly 0.15 it stays hidden.
            if (helicopter_script.rotor_Velocity > 0.15f)
            {
                GetComponent<Renderer>().enabled = true;
            }
            else
            {
                GetComponent<Renderer>().enabled = false;
            }
        }
    }
}
