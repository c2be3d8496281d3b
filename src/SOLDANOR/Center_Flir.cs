/*
 * Shows the centre reticle image only while the FLIR view is on. Its Calibrate_Flir handler raises
 * centerFlir and MouseLook.calibrateFlir, so MouseLook recentres the FLIR camera on its next
 * Update.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR
{
    public class Center_Flir : MonoBehaviour
    {
        public Sprite centerGUI;

        public static bool centerFlir;

        void Awake()
        {
            GetComponent<Image>().enabled = false;
            useGUILayout = false;

            centerFlir = false;
        }

        public void Calibrate_Flir()
        {
            centerFlir = true;
            MouseLook.calibrateFlir = true;

        }

        void Update()
        {

            if (Flir_script.inFlir)
            {
                GetComponent<Image>().enabled = true;
                GetComponent<Image>().sprite = centerGUI;
            }
            else
            {
                GetComponent<Image>().enabled = false;
            }
        }
    }

}
