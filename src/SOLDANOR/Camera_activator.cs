/*
 * Each frame, switches the sky cameras to match the view flags in Flir_script. Third person shows
 * the main sky camera, cockpit shows the cockpit sky camera and its GUI, and FLIR hides all three.
 * The checks run in order, so if several flags are set, the later check decides the objects it
 * touches.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR
{
    public class Camera_activator : MonoBehaviour
    {
        public GameObject mainCamera_sky;
        public GameObject cockpitCamera_sky;
        public GameObject cockpitCamera_sky_GUI;


        void Update()
        {
            if (Flir_script.inThird == true)
            {
                mainCamera_sky.active = true;
                cockpitCamera_sky.active = false;
                cockpitCamera_sky_GUI.active = false;
            }


            if (Flir_script.inCockpit == true)
            {
                cockpitCamera_sky.active = true;
                cockpitCamera_sky_GUI.active = true;
                mainCamera_sky.active = false;
            }


            if (Flir_script.inFlir == true)
            {
                cockpitCamera_sky.active = false;

                mainCamera_sky.active = false;
                cockpitCamera_sky_GUI.active = false;

            }



        }
    }

}
