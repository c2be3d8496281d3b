/*
 * Rotates a view pivot from two static angles, rotationX about the up axis and rotationY about the
 * left axis. Because they are static, every instance shares them. Each frame, unless paused, both
 * angles are clamped, turned into quaternions and applied on top of the local rotation captured in
 * Start. Calibrate zeroes both angles and moves the pivot back to the position stored in Start.
 */
using UnityEngine;

namespace SOLDANOR
{
    public class Joystick_pivot_simple : MonoBehaviour
    {
        //Axis of Rotation
        public static float rotationY = 0;
        public static float rotationX = 0;
        private Quaternion originalRotation;

        public Vector3 myCamPos;
        public Quaternion flir_rotation;
        public Transform player;
        public Quaternion tempPosition;

        public float sensitivityX = 15F;
        public float sensitivityY = 15F;

        public float minimumX = -90f;
        public float maximumX = 90f;

        public float minimumY = -90f;
        public float maximumY = 90f;

        public Vector3 restPosition = new Vector3(0, 0, -1);

        /// <summary>
        /// Read from the statics at construction and again each unpaused frame; while paused the
        /// stick holds them.
        /// </summary>
        public Quaternion xQuaternion = Quaternion.AngleAxis(rotationX, Vector3.up);
        public Quaternion yQuaternion = Quaternion.AngleAxis(rotationY, Vector3.left);

        void Awake()
        {
            // Awake forces the X limits back to ±90 whatever the Inspector held; the Y limits keep
            // their serialized values.
            minimumX = -90f;
            maximumX = 90f;
        }
        void Update()
        {

            // This runs before the pause check, so the rotation is reapplied even on paused
            // frames.
            transform.localRotation = originalRotation * xQuaternion * yQuaternion;

            if (!Pause_script.pauseValue)
            {
                rotationX = ClampAngle(rotationX, minimumX, maximumX);
                rotationY = ClampAngle(rotationY, minimumY, maximumY);

                xQuaternion = Quaternion.AngleAxis(rotationX, Vector3.up);
                yQuaternion = Quaternion.AngleAxis(rotationY, Vector3.left);

                transform.localRotation = originalRotation * xQuaternion * yQuaternion;
            }
        }

        void Start()
        {
            myCamPos = transform.position;
            originalRotation = transform.localRotation;
        }

        /// <summary>
        /// Shifts angles beyond ±360 by a single turn before clamping. With limits −90..90, 370
        /// becomes 10 and then stays 10, while 200 is clamped to 90.
        /// </summary>
        public static float ClampAngle(float angle, float min, float max)
        {
            if (angle < -360F)
                angle += 360F;
            if (angle > 360F)
                angle -= 360F;
            return Mathf.Clamp(angle, min, max);
        }

        public void Calibrate()
        {
            transform.position = myCamPos;
            rotationX = 0f;
            rotationY = 0f;
        }
    }
		
}
