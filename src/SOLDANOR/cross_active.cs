/*
 * Shows the crosshair-active sprite whenever target_helfires reports an enemy under the crosshair,
 * tinting it by view: white in FLIR, black in FLIR for the cobra, green in the cockpit, and hidden
 * otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR
{
    public class cross_active : MonoBehaviour
    {
        public Sprite cross_active_tex;
        public static bool cobra_chopper;

        public void Start()
        {
            GetComponent<Image>().enabled = false;
            GetComponent<Image>().sprite = cross_active_tex;
            // The vehicle preference is read once at Start, so the cobra tint follows the vehicle
            // that was chosen before the scene loaded.
            if (PlayerPrefs.GetString("vehicle") == "cobra")
            {
                cobra_chopper = true;
            }
            else
            {
                cobra_chopper = false;
            }
        }

        public void Update()
        {
            // FLIR is tested first, so if both view flags are true the FLIR tint wins.
            if (target_helfires.cross_active && Flir_script.inFlir)
            {
                if (cobra_chopper == false)
                {
                    GetComponent<Image>().enabled = true;
                    GetComponent<Image>().color = Color.white;
                }
                else
                {
                    GetComponent<Image>().enabled = true;
                    GetComponent<Image>().color = Color.black;
                }
            }
            else if (target_helfires.cross_active && Flir_script.inCockpit)
            {
                GetComponent<Image>().enabled = true;
                GetComponent<Image>().color = Color.green;
            }
            else
            {
                GetComponent<Image>().enabled = false;
            }
        }
    }
}
