/*
 * Shows this renderer only while helicopter_script.rotor_Velocity is above 0.45 and
 * Flir_script.inFlir is false; Awake hides it first.
 */
using UnityEngine;

namespace SOLDANOR {
    // main rotor animator
    public class vrtule_fast_2: MonoBehaviour
    {
        public void Awake()
        {
            GetComponent<Renderer>().enabled = false;
        }

        public void Update()
        {
            // At exactly 0.45 it is still hidden.
            if (helicopter_script.rotor_Velocity > 0.45f && Flir_script.inFlir == false)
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
