/*
 * Turns this flap about its local z axis according to the flight mode that other scripts publish
 * as statics. Start records the resting angle and then sets the angle to heli_rot. Each frame,
 * plane mode eases the flap back to that resting angle. Otherwise, while Rotor_angle.angle_value
 * lies strictly between 0.3 and 0.4, the flap follows sideways tilt; outside that band it eases to
 * heli_rot.
 */
using UnityEngine;

namespace SOLDANOR
{
    public class Aileron_flaps_Left : MonoBehaviour
    {
        private float rychlost;
        public float valZ;
        private float default_rot;

        public float smoothTime = 0.1f;
        public float senZ = 20f;
        public float heli_rot = 40f;

        public void Start()
        {
            // The scene's z angle is read before it is overwritten; plane mode later returns to
            // this value.
            default_rot = transform.localEulerAngles.z;
            Vector3 currentRotation = transform.localEulerAngles;
            currentRotation.z = heli_rot;
            transform.localEulerAngles = currentRotation;
        }

        public void Update()
        {
            if (helicopter_script.v22_plane_mode == true)
            {
                Vector3 currentRotation = transform.localEulerAngles;
                currentRotation.z = Mathf.LerpAngle(transform.localEulerAngles.z, default_rot, Time.deltaTime * 2);
                transform.localEulerAngles = currentRotation;
            }
            else
            {
                if (Rotor_angle.angle_value > 0.3f && Rotor_angle.angle_value < 0.4f)
                {
                    // Tilt sets the target: an accelerator.x of 0.5 with senZ 20 gives valZ 10, so
                    // the flap aims for 35 degrees.
                    valZ = helicopter_script.accelerator.x * senZ;

                    Vector3 currentRotation = transform.localEulerAngles;
                    // Moves smoothTime, a tenth, of the remaining angle each frame, so the speed
                    // depends on frame rate. LerpAngle takes the short way around 360.
                    currentRotation.z = Mathf.LerpAngle(transform.localEulerAngles.z, valZ + 25, smoothTime);
                    transform.localEulerAngles = currentRotation;
                }
                else
                {
                    Vector3 currentRotation = transform.localEulerAngles;
                    currentRotation.z = Mathf.LerpAngle(transform.localEulerAngles.z, heli_rot, Time.deltaTime * 2);
                    transform.localEulerAngles = currentRotation;
                }
            }
        }
    }
}
