/*
 * Shows this renderer only while helicopter_script.rotor_Velocity lies in a speed band and FLIR
 * view is off; Awake hides it first.
 */
using UnityEngine;

namespace SOLDANOR {
    // main rotor animator
    public class vrtule_fast: MonoBehaviour
    {
        public void Awake()
        {
            GetComponent<Renderer>().enabled = false;
        }

        public void Update()
        {
            // Both bounds are exclusive, so at exactly 0.3 or 0.45 it stays hidden.
            if (helicopter_script.rotor_Velocity > 0.3f && helicopter_script.rotor_Velocity < 0.45f && Flir_script.inFlir == false)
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
