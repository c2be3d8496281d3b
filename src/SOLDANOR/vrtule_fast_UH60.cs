/*
 * Shows this renderer only while helicopter_script.rotor_Velocity is above 0.3 and
 * Flir_script.inFlir is false; Awake hides it first.
 */
using UnityEngine;

namespace SOLDANOR {
    // main rotor animator
    public class vrtule_fast_UH60: MonoBehaviour
    {
        public void Awake()
        {
            GetComponent<Renderer>().enabled = false;
        }

        public void Update()
        {
            // At exactly 0.3 it stays hidden.
            if (helicopter_script.rotor_Velocity > 0.3f && Flir_script.inFlir == false)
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
