/*
 * Tilts the rotor about its local x axis toward -3, -60 or -90 degrees. The choice depends on
 * speed, height above ground and angle_value, the mode value that v22_paka writes. It also sets
 * the ready flags of three v22 indicator bars. Awake starts angle_value at 0.285, the start-mode
 * value, which is below 0.3 and so aims the rotor at -90 degrees.
 */
using UnityEngine;

namespace SOLDANOR
{
    public class Rotor_angle : MonoBehaviour
    {
        public float valZ;
        private float rychlost;
        public float senZ = 20f;
        public float senX = 15f;
        public float valX;
        public float smoothTime = 0.1f;

        public float default_angle = 3f;
        /// <summary>
        /// The static value is shared with v22_paka, which writes it, and Aileron_flaps_Left, which
        /// reads the 0.3 to 0.4 band.
        /// </summary>
        public static float angle_value = 0;

        public void Awake()
        {
            angle_value = 0.285f;
        }


        public void Update()
        {
            // The bands are 0.3 to 0.4 for helicopter mode (0.35) and above 0.4 for conversion
            // mode (0.412). At a speed of 300 and 50 above ground, conversion aims at -3; below 20
            // above ground every mode aims at -60.
            if (Dashboard_Gauges_Script.rychlostInt > 280)
            {
                if (Dashboard_Gauges_Script.groundHit.distance > 20f)
                {
                    GUI_v22_bar_kontrolka.ready = true;

                    // At exactly 0.3 or 0.4 neither branch applies, so the angle is left where it
                    // is.
                    if (angle_value > 0.4f)
                    {
                        Vector3 currentRotation = transform.localEulerAngles;
                        currentRotation.x = Mathf.LerpAngle(transform.localEulerAngles.x, -3f, smoothTime);
                        transform.localEulerAngles = currentRotation;
                    }
                    else if (angle_value > 0.3f && angle_value < 0.4f)
                    {
                        Vector3 currentRotation = transform.localEulerAngles;
                        currentRotation.x = Mathf.LerpAngle(transform.localEulerAngles.x, -60, smoothTime);
                        transform.localEulerAngles = currentRotation;
                    }
                }
                else
                {
                    GUI_v22_bar_kontrolka.ready = false;
                    Vector3 currentRotation = transform.localEulerAngles;
                    currentRotation.x = Mathf.LerpAngle(transform.localEulerAngles.x, -60f, smoothTime);
                    transform.localEulerAngles = currentRotation;
                }
            }
            else if (angle_value > 0.3f && angle_value < 0.4f)
            {
                Vector3 currentRotation = transform.localEulerAngles;
                currentRotation.x = Mathf.LerpAngle(transform.localEulerAngles.x, -60f, smoothTime);
                transform.localEulerAngles = currentRotation;
            }
            else if (angle_value < 0.3f)
            {
                Vector3 currentRotation = transform.localEulerAngles;
                currentRotation.x = Mathf.LerpAngle(transform.localEulerAngles.x, -90f, smoothTime);
                transform.localEulerAngles = currentRotation;
            }

            if (Dashboard_Gauges_Script.rychlostInt < 280)
            {
                // Below 280 the conversion value eases back to -60 rather than -3, and the ready
                // flag is cleared.
                GUI_v22_bar_kontrolka.ready = false;

                if (angle_value > 0.4f)
                {
                    Vector3 currentRotation = transform.localEulerAngles;
                    currentRotation.x = Mathf.LerpAngle(transform.localEulerAngles.x, -60, smoothTime);
                    transform.localEulerAngles = currentRotation;
                }
            }

            // The takeoff bar is ready below 400 and the vertical bar below 330, so at a speed of
            // 350 only the takeoff bar is.
            if (Dashboard_Gauges_Script.rychlostInt < 400)
            {
                GUI_v22_bar_kontrolka_TO.ready = true;
            }
            else
            {
                GUI_v22_bar_kontrolka_TO.ready = false;
            }

            if (Dashboard_Gauges_Script.rychlostInt < 330)
            {
                GUI_v22_bar_kontrolka_VERTI.ready = true;
            }
            else
            {
                GUI_v22_bar_kontrolka_VERTI.ready = false;
            }
        }
    }
}
