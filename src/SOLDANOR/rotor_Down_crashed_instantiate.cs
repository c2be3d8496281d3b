/*
 * Hides the crashed lower-rotor mesh on wake and shows it when
 * Rotor_Destruction_Script.down_Rotor_Crashed turns true, clearing the flag so the reveal happens
 * once.
 */
using UnityEngine;
namespace SOLDANOR
{
    public class rotor_Down_crashed_instantiate : MonoBehaviour
    {

        public void Awake()
        {
            GetComponent<Renderer>().enabled = false;
        }

        public void Update()
        {
            if (Rotor_Destruction_Script.down_Rotor_Crashed == true)
            {
                GetComponent<Renderer>().enabled = true;
                Rotor_Destruction_Script.down_Rotor_Crashed = false;
            }


        }
    }
}
