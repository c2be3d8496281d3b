/*
 * Aims the FLIR camera from device tilt. Awake reads the chosen vehicle from PlayerPrefs and sets
 * the yaw and pitch limits and the minigun flag. Each Update derives sensitivity from the FLIR
 * camera's field of view, adds the accelerator reading to the static rotationX and rotationY,
 * clamps them, and applies them as the local rotation. Outside FLIR the camera instead looks at
 * the Hellfire target and stores that pose in flir_rotation. When Center_Flir sets calibrateFlir,
 * the next Update moves the camera back to its starting position and zeroes both angles.
 */
using UnityEngine;
using UnityEngine.UI;


namespace SOLDANOR
{
    //- Mouse movements in FLIR
    //- Mouse and FLIR positions
    public class MouseLook : MonoBehaviour
    {
        public float sensitivityX = 15F;
        public float sensitivityY = 15F;
        /// <summary>
        /// Yaw in degrees, static and so shared by every instance; Awake copies it from
        /// helicopter_script.xHeli and Calibrate zeroes it.
        /// </summary>
        public static float rotationX = 0;
        /// <summary>
        /// Pitch in degrees, static; Awake copies it from helicopter_script.yHeli and Calibrate
        /// zeroes it.
        /// </summary>
        public static float rotationY;

        /// <summary>
        /// Yaw limits; Awake overwrites them for each vehicle, and for hh60 in FLIR, Update
        /// overwrites them again every frame.
        /// </summary>
        public float minimumX = -360F;
        public float maximumX = 360F;

        /// <summary>
        /// Pitch limits; only the v22, oh6 and stealthhawk branches in Awake change them.
        /// </summary>
        public float minimumY = -60F;
        public float maximumY = 60F;


        /// <summary>
        /// Local rotation captured in Start; it is the base of the rotation set each frame before
        /// the FLIR check.
        /// </summary>
        Quaternion originalRotation;
        public Vector3 restPosition = new Vector3(0, 0, -1f);

        public Vector3 myCamPos;

        /// <summary>
        /// These initializers read the static angles when the component is created; Update's locals
        /// of the same names shadow them, so the line before the FLIR check uses these field
        /// values.
        /// </summary>
        public Quaternion xQuaternion = Quaternion.AngleAxis(rotationX, Vector3.up);
        public Quaternion yQuaternion = Quaternion.AngleAxis(rotationY, Vector3.left);
        public Quaternion calibrationRotation;

        public static bool calibrateFlir;
        public Quaternion flir_rotation;

        public Transform player;
        public Quaternion tempPosition;
        public GameObject Flir_Camera;

        /// <summary>
        /// Chooses a sensitivity factor of 10 instead of 12 while no Hellfire lock exists, which
        /// gives a faster turn for the same tilt.
        /// </summary>
        bool minigun;
        /// <summary>
        /// Static flag set only for the pavehawk; in FLIR it makes the gunner toggle choose the yaw
        /// limits.
        /// </summary>
        public static bool hh60;

        void Awake()
        {

            // Found by name; Update reads this object's Camera field of view every frame, so the
            // object must exist in the scene.
            Flir_Camera = GameObject.Find("Flir_camera");

            // nastaveni maximalniho uhlu pootoceni kamery pro flir a minigun


            if (PlayerPrefs.GetString("vehicle") == "pavehawk")
            {
                minigun = true;
                hh60 = true;
            }
            else
            {
                hh60 = false;
            }
            // Each branch sets minigun and the yaw limits, and pitch keeps its default of -60 to
            // 60 unless the branch changes it. Any vehicle not named here, including the pavehawk,
            // falls into the last branch.
            if (PlayerPrefs.GetString("vehicle") == "apache" || PlayerPrefs.GetString("vehicle") == "cobra" || PlayerPrefs.GetString("vehicle") == "kiowa" || PlayerPrefs.GetString("vehicle") == "tiger")
            {
                minigun = false;
                minimumX = -140;
                maximumX = 140;


            }
            else if (PlayerPrefs.GetString("vehicle") == "v22")
            {
                minigun = false;
                minimumX = -360;
                maximumX = 360;
                minimumY = -80;
                maximumY = -10;

            }
            else if (PlayerPrefs.GetString("vehicle") == "mi24")
            {
                minigun = true;
                minimumX = -140;
                maximumX = 140;

            }
            else if (PlayerPrefs.GetString("vehicle") == "ka50")
            {
                minigun = true;
                minimumX = -140;
                maximumX = 140;

            }
            else if (PlayerPrefs.GetString("vehicle") == "uh60")
            {
                minigun = true;
                minimumX = -130;
                maximumX = -50;
            }
            else if (PlayerPrefs.GetString("vehicle") == "oh6")
            {
                minigun = false;
                minimumX = -130;
                maximumX = -50;
                minimumY = -40;
                maximumY = 10;
            }
            else if (PlayerPrefs.GetString("vehicle") == "stealthhawk")
            {
                minigun = true;
                minimumX = -135;
                maximumX = -45;
                minimumY = -40;
                maximumY = 10;
            }
            else if (PlayerPrefs.GetString("vehicle") == "uh1")
            {
                minigun = true;
                minimumX = -135;
                maximumX = -35;
            }
            else if (PlayerPrefs.GetString("vehicle") == "ch53")
            {
                minigun = true;
                minimumX = 30;
                maximumX = 120;
            }

            else
            {
                minigun = hh60; // the pavehawk's door gun, set above
                minimumX = -135;
                maximumX = -35;
            }

            // Vraceni mysi na puvodni misto defaultni pozice pred kalibraci
            rotationX = helicopter_script.xHeli;
            rotationY = helicopter_script.yHeli;
        }

        void Update()
        {

            // In the Apache, the shake clip plays while GUI_gun.shooting is set and stops
            // otherwise; this needs an Animation component with that clip.
            if (Flir_script.Apache)
            {
                // slabe otresy v Apachi

                if (GUI_gun.shooting)
                {
                    GetComponent<Animation>().Play("shake_animation");
                }
                else
                {
                    GetComponent<Animation>().Stop("shake_animation");
                }
            }

            //-Sensitivity upgrade - FLIR ZOOM = mSens
            if (!target_helfires.locked)
            {
                // Sensitivity is 1/fov times a factor, and the tilt is divided by it, so narrowing
                // the field of view slows the turn. Example: fov 30 with factor 12 gives 0.4, so
                // an accelerator x of 0.2 moves yaw 0.5 degrees per frame, or 1 degree in wide
                // mode, where the divisor is halved.
                if (Flir_fov.wide)
                {
                    if (!minigun)
                    {
                        sensitivityX = 1f / Flir_Camera.GetComponent<Camera>().fieldOfView * 12;
                        sensitivityY = 1f / Flir_Camera.GetComponent<Camera>().fieldOfView * 12;
                    }
                    else
                    {
                        sensitivityX = 1f / Flir_Camera.GetComponent<Camera>().fieldOfView * 10;
                        sensitivityY = 1f / Flir_Camera.GetComponent<Camera>().fieldOfView * 10;
                    }
                }
                else
                {
                    if (!minigun)
                    {
                        sensitivityX = 1f / Flir_Camera.GetComponent<Camera>().fieldOfView * 12;
                        sensitivityY = 1f / Flir_Camera.GetComponent<Camera>().fieldOfView * 12;
                    }
                    else
                    {
                        sensitivityX = 1f / Flir_Camera.GetComponent<Camera>().fieldOfView * 10;
                        sensitivityY = 1f / Flir_Camera.GetComponent<Camera>().fieldOfView * 10;
                    }
                }
            }
            else
            {
                // With a lock, wide view uses factor 20 and narrow view uses 10, whatever the
                // minigun flag.
                if (Flir_fov.wide)
                {
                    sensitivityX = 1f / Flir_Camera.GetComponent<Camera>().fieldOfView * 20;
                    sensitivityY = 1f / Flir_Camera.GetComponent<Camera>().fieldOfView * 20;
                }
                else
                {
                    sensitivityX = 1f / Flir_Camera.GetComponent<Camera>().fieldOfView * 10;
                    sensitivityY = 1f / Flir_Camera.GetComponent<Camera>().fieldOfView * 10;
                }

            }


            // Kalibrace velkeho kruhu ve FLIRu.
            if (calibrateFlir)
            {
                // Clearing the flag right after the call limits calibration to one Update per
                // request.
                Calibrate();
                calibrateFlir = false;
            }


            // Vypnuti pohybu po kliknuti na teren. 
            transform.localRotation = originalRotation * xQuaternion * yQuaternion;

            if (Flir_script.inFlir)
            {

                // While paused, the angles freeze and the rotation set above stays.
                if (!Pause_script.pauseValue)
                {

                    // For the pavehawk, the gunner toggle picks a yaw range of 0 to 160 or -165 to
                    // -5, replacing Awake's limits on every frame.
                    if (hh60 == true)
                    {
                        if (GUI_gunner_change.click == true)
                        {
                            minimumX = 0;
                            maximumX = 160;
                        }
                        else
                        {
                            minimumX = -165;
                            maximumX = -5;
                        }
                    }


                    // Vypocteni rotace osy X metoda ClampAngle- pohyb na zaklade sensitivity.
                    if (Flir_fov.wide)
                    {
                        // Negating the x tilt before subtracting it means a positive x raises yaw,
                        // while a positive y lowers pitch. The step is taken per frame, with no
                        // time scaling.
                        rotationX -= -helicopter_script.accelerator.x / (sensitivityX * 0.5f);
                        rotationY -= helicopter_script.accelerator.y / (sensitivityY * 0.5f);

                        rotationX = ClampAngle(rotationX, minimumX, maximumX);
                        rotationY = ClampAngle(rotationY, minimumY, maximumY);
                    }
                    else
                    {
                        rotationX -= -helicopter_script.accelerator.x / sensitivityX;
                        rotationY -= helicopter_script.accelerator.y / sensitivityY;

                        rotationX = ClampAngle(rotationX, minimumX, maximumX);
                        rotationY = ClampAngle(rotationY, minimumY, maximumY);
                    }


                    // These locals shadow the fields of the same names, so the fields keep their
                    // initial values.
                    Quaternion xQuaternion = Quaternion.AngleAxis(rotationX, Vector3.up);
                    Quaternion yQuaternion = Quaternion.AngleAxis(rotationY, Vector3.left);

                    transform.localRotation = flir_rotation;

                    // The final pose is yaw then pitch relative to the parent, without
                    // originalRotation.
                    transform.localRotation = xQuaternion * yQuaternion;

                }
            }
            else
            {
                // Strileni bez FLIRu.

                if (GetComponent<Rigidbody>() != null)
                {
                    // Freezing rotation keeps physics from turning the camera while LookAt aims
                    // it.
                    GetComponent<Rigidbody>().freezeRotation = true;
                }

                if (target_helfires.targetPos != null)
                {
                    // flir_rotation keeps the local pose that LookAt produced.
                    transform.LookAt(target_helfires.targetPos);
                    flir_rotation = transform.localRotation;
                }

            }


        }

        void Start()
        {
            // Its place on the helicopter, captured at start. Calibrate returns the camera here.
            myCamPos = transform.localPosition;


            // Frozen at start so physics never rotates the camera.
            if (GetComponent<Rigidbody>() != null)
            {
                GetComponent<Rigidbody>().freezeRotation = true;
            }
            // Taken in Start, after Awake, so it holds the pose the object had when first enabled.
            originalRotation = transform.localRotation;
        }


        /// <summary>
        /// Wraps the angle by one turn only when it lies outside -360 to 360, then clamps it to min
        /// and max. Example: 370 with limits -140 to 140 becomes 10; 200 is not wrapped and clamps
        /// to 140.
        /// </summary>
        public static float ClampAngle(float angle, float min, float max)
        {
            if (angle < -360F)
            {
                angle += 360F;
            }
            if (angle > 360F)
            {
                angle -= 360F;
            }
            return Mathf.Clamp(angle, min, max);
        }


        /// <summary>
        /// Called before the FLIR branch in the same Update, so the FLIR rotation is rebuilt from
        /// zero angles on that frame.
        /// </summary>
        void Calibrate()
        {
            transform.localPosition = myCamPos;
            rotationX = 0;
            rotationY = 0;
        }
    }
}
