/*
 * Shows this renderer only while helicopter_script.rotor_Velocity is strictly between 0.15 and 0.3
 * and FLIR is off; Awake hides it first.
 */
using UnityEngine;

namespace SOLDANOR {
    // main rotor animator
    public class vrtule_fast_rovna: MonoBehaviour
    {
        public void Awake()
        {
            GetComponent<Renderer>().enabled = false;
        }

        public void Update()
        {
            // At exactly 0.15 or 0.3 it stays hidden, as both bounds are exclusive.
            if (helicopter_script.rotor_Velocity > 0.15f && helicopter_script.rotor_Velocity < 0.3f && Flir_script.inFlir == false)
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
