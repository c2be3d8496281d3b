/*
 * Drives the calibrate button, which is shown while the FLIR view is off and hidden while it is
 * on. Pressing the button outside FLIR plays a click, raises showNote and tells helicopter_script
 * that calibration was requested. Awake starts in third-person view with the button shown.
 */
using System.Collections;
using UnityEngine;

namespace SOLDANOR
{
    public class Calibrate_Script : MonoBehaviour
    {
        public static bool showNote = false;
        public AudioSource click_sound;
        public GameObject calibrate_BTN;

        void Awake()
        {
            calibrate_BTN.active = true;
            Flir_script.inThird = true;
            showNote = false;
        }

        void Update()
        {
            if (Flir_script.inFlir == false)
            {
                calibrate_BTN.active = true;
            }
            else
            {
                calibrate_BTN.active = false;
            }
        }

        public void Calibrate_GUI()
        {

            if (Flir_script.inFlir == false)
            {
                click_sound.GetComponent<AudioSource>().Play();

                showNote = true;
                helicopter_script.calibratePressed = true;
            }
        }

        IEnumerator Delay()
        {
            yield return new WaitForSeconds(1);
            calibrate_BTN.active = false;
            yield return null;
        }
    }

}
