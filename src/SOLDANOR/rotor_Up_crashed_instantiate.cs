/*
 * Hides the crashed main-rotor mesh on wake; when main_Rotor_Crashed turns true, it plays the
 * attached sound and shows the mesh.
 */
using UnityEngine;
namespace SOLDANOR
{
    public class rotor_Up_crashed_instantiate : MonoBehaviour
    {
        public void Awake()
        {
            GetComponent<Renderer>().enabled = false;
        }

        // Update is called once per frame
        public void Update()
        {
            if (Rotor_Destruction_Script.main_Rotor_Crashed == true)
            {
                GetComponent<AudioSource>().Play();

                GetComponent<Renderer>().enabled = true;
                // Resetting the flag keeps the sound from restarting on every frame.
                Rotor_Destruction_Script.main_Rotor_Crashed = false;
            }


        }
    }
}
