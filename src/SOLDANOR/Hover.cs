using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR
{
    public class Hover : MonoBehaviour
    {
        public Sprite hoverOff;
        public Sprite hoverOn;

        /// <summary>
        /// Static, so every Hover instance and other scripts share one autohover state; Awake
        /// resets it on scene load.
        /// </summary>
        public static bool hoverIsOn = false;
        
        public static bool wheelBrake = false;

        public void Awake()
        {
            hoverIsOn = false;
        }


        public void Autohover_BTN()
        {
            if (hoverIsOn == false)
            {
                GetComponent<AudioSource>().Play();
                // Engages only with rotor velocity of 0.45 or more (below it Update drops it) and
                // more than 1 unit of ground clearance. The click sound plays even when
                // engagement is refused.
                if (helicopter_script.rotor_Velocity >= 0.45f && Dashboard_Gauges_Script.groundHit.distance > 1f)
                    {
                    hoverIsOn = true;
                }
            }
            else
            {
                GetComponent<AudioSource>().Play();
                hoverIsOn = false;
            }
        }


        public void Update() {
            if (Flir_script.inFlir == false)
            {
                GetComponent<Image>().enabled = true;

                if (hoverIsOn == false)
            {
                GetComponent<Image>().sprite = hoverOff;
            }
            else
            {
                GetComponent<Image>().sprite = hoverOn;
            }


            // Drops autohover below 0.45 rotor velocity or after a crash.
            if (helicopter_script.rotor_Velocity < 0.45f || helicopter_script.crashedHelicopter)
            {
                hoverIsOn = false;
            }
        }
        else
        {
                // Hidden in the targeting-camera view; the rotor check does not run there.
                GetComponent<Image>().enabled = false;
        }
    }
}
}
