/*
 * Tilts a cockpit control stick each frame to follow the helicopter's accelerator input. Start
 * picks the sign convention once: it is inverted when MouseLook.hh60 is set or the "vehicle"
 * preference is uh60 or apache. Update scales input x by senZ and input y by senX into target
 * angles. It then moves the z and x Euler angles a fixed smoothTime fraction of the way toward
 * those targets.
 */
using UnityEngine;


namespace SOLDANOR
{
    public class Joystick_pivot : MonoBehaviour
    {

        public float valZ;
        public float valX;

        public float senZ = 20;
        public float senX = 15;
        public float smoothTime = 0.1f;
        private float rychlost;

        public bool invert; // uh60

        void Start()
        {
            if (MouseLook.hh60 || PlayerPrefs.GetString("vehicle") == "uh60" || PlayerPrefs.GetString("vehicle") == "apache")
            {
                invert = true;
            }
            else
            {
                invert = false;
            }
        }

        void Update()
        {

            if (!invert)
            {
                valZ = -helicopter_script.accelerator.x * senZ;
                valX = +helicopter_script.accelerator.y * senX;
                Vector3 tmpRotation = transform.eulerAngles;
                // LerpAngle takes the shorter way around 360 degrees, so at smoothTime 0.1 each
                // frame closes 10% of the remaining gap, whatever the frame time.
                tmpRotation.z = Mathf.LerpAngle(transform.eulerAngles.z, valZ, smoothTime);
                tmpRotation.x = Mathf.LerpAngle(transform.eulerAngles.x, valX, smoothTime);
                transform.eulerAngles = tmpRotation;
            }
            else
            {
                // Inverted mode flips both signs: accelerator x of 0.5 with senZ 20 gives valZ =
                // 10 here instead of −10.
                valZ = helicopter_script.accelerator.x * senZ;
                valX = -helicopter_script.accelerator.y * senX;
                Vector3 tmpRotation = transform.eulerAngles;
                tmpRotation.z = Mathf.LerpAngle(transform.eulerAngles.z, valZ, smoothTime);
                tmpRotation.x = Mathf.LerpAngle(transform.eulerAngles.x, valX, smoothTime);
                transform.eulerAngles = tmpRotation;
            }
        }
    }
}
