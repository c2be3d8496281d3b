/*
 * Shows this renderer only while helicopter_script.rotor_Velocity is strictly between 0.4 and 0.5,
 * with no FLIR check; Awake hides it first.
 */
using UnityEngine;

namespace SOLDANOR {
    // main rotor animator
    public class vrtule_fast_lehce_prohnuta: MonoBehaviour
    {
        public void Awake()
        {
            GetComponent<Renderer>().enabled = false;
        }

        public void Update()
        {
            // At exactly 0.4 or 0.5 it stays hidden.
            if (helicopter_script.rotor_Velocity > 0.4f && helicopter_script.rotor_Velocity < 0.5f)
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
