/*
 * Flies a rigidbody helicopter, or a tilt-rotor when the v22 flag is set, from device tilt and
 * from static flags shared with other scripts. Awake picks the airframe flags from the stored
 * "vehicle" preference and calibrates the accelerometer. FixedUpdate turns calibrated tilt into
 * torque, lift, forward thrust, drag, constraints and self-levelling, and publishes flight-state
 * flags such as stalling and negative_velocity. Update sets the engine audio pitch, spins the
 * rotor models, computes tail_Rotor_Velocity and clamps rotor_Velocity to 0–1; the next
 * FixedUpdate subtracts tail_Rotor_Velocity as yaw torque to cancel the main rotor's yaw.
 * OnCollisionEnter judges impact velocities and sets the crash and gear flags that Update then
 * acts on.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{
    public class helicopter_script : MonoBehaviour
    {

        //public variables

        //propulsion multipliers:
        public float max_Rotor_Force = 22241.107f;
        //with all of our rotor energy going into the main rotor, we need less multipliers here

        public float max_tail_Rotor_Force = 15000;

        //define maximum propeller RPM:
        public static float max_Rotor_Velocity = 7200;

        //define maximum propeller RPM:
        public float max_Tail_Rotor_Velocity = 2200;
        //set to a fixed value instead of varying with rotor_Velocity so the angle of tilt stays the same no matter how fast we are going

        //multiplies rotor speed for thrust code
        public static float rotor_Velocity = 1;

        //multiplies rotor speed for thrust code in case we need thrust code to work with and without current rotor_Velocity
        public static float rotor_Collective = 1;

        //spinning rotors
        public GameObject main_Rotor_Up_GameObject;
        public GameObject main_Rotor_Down_GameObject;
        public GameObject vrtule_Up_GameObject;
        public GameObject vrtule_Down_GameObject;
        /// <summary>
        /// Update rotates these two models. main_Rotor_Down_model is the lower coaxial rotor on
        /// ka50, the second proprotor on v22 and the tail rotor on the other airframes, and its
        /// spin is always gated by tail_Rotor_Active.
        /// </summary>
        public GameObject main_Rotor_Up_model;
        public GameObject main_Rotor_Down_model;

        //private variables
        private float rotor_Rotation;
        /// <summary>
        /// Written every Update from rotor_Velocity and the yaw input, then read by FixedUpdate as
        /// yaw counter-torque; it is about 1.483 at full rotor speed with level wings.
        /// </summary>
        public static float tail_Rotor_Velocity;
        /// <summary>
        /// Accumulated in degrees by Update and fed to Quaternion.Euler for the second rotor model.
        /// </summary>
        private float tail_Rotor_Rotation;

        //compensate for sideswipe, try to point into relative wind
        public float forward_Rotor_Torque_Multiplier = 0.5f;
        /// <summary>
        /// Both multipliers scale only the pitch (x) and roll (z) parts of angularVelocity; the
        /// forward one is also divided by 3.
        /// </summary>
        public float sideways_Rotor_Torque_Multiplier = 0.5f;

        //iPhone input tendencies
        public bool horizontalOrientation = true;
        public bool simulateAccelerometer;

        //simple variables
        public static bool main_Rotor_Active = true;
        /// <summary>
        /// Besides gating the tail counter-torque, this gates the second rotor model; while it is
        /// false, the main rotor's yaw torque in FixedUpdate is left uncancelled.
        /// </summary>
        public static bool tail_Rotor_Active = true;
        /// <summary>
        /// Update consumes a 1 or 2 and resets the value to 0 in the same frame, so whatever writes
        /// it must set it again every frame to keep the yaw input going.
        /// </summary>
        public static int tailRotorDirection = 0; // 0 je standardní, 1 je doprava +, 2 je doľava -

        //prefabs
        public GameObject explosion_Prefab;
        /// <summary>
        /// Spawned on any collision while rychlostInt is above 30.
        /// </summary>
        public GameObject gearSmoke_prefab;
        public GameObject cross_Horni_Prefab;

        public static bool vrak_low_called;
        public MeshFilter fineMesh;
        /// <summary>
        /// Spawned by Update once gearDestroyed is true; gearDestroyCalled limits it to a single
        /// instance.
        /// </summary>
        public GameObject low_Vrak_explosion;
        public Vector3 newPos;
        public static bool gearDestroyed;
        /// <summary>
        /// Once true, every Update forces rotor_Velocity to 0 and clears constraints and hover;
        /// only Start and Awake clear it again.
        /// </summary>
        public static bool crashedHelicopter;
        /// <summary>
        /// Applied to every raw accelerometer read, so the attitude captured by Calibrate reads as
        /// restPosition.
        /// </summary>
        public Quaternion calibrationRotation;
        /// <summary>
        /// One-shot request: Update runs Calibrate and then clears it.
        /// </summary>
        public static bool calibratePressed;
        public AudioSource engineSound;
        public AudioSource gearSound;
        /// <summary>
        /// Calibrated tilt, refreshed at the top of each FixedUpdate; y drives pitch and x drives
        /// roll.
        /// </summary>
        public static Vector3 accelerator;
        public static float xHeli;
        public static float yHeli;
        public static float zHeli;
        public static float rotX;
        /// <summary>
        /// Ground ray distance multiplied by 3.281, rewritten every physics step.
        /// </summary>
        public float currentDistance;
        public static bool podVodou;
        public AudioSource bullet_impact_sound;
        public bool lowCrash;
        public bool highCrash;
        public bool gearDestroyCalled;

        //std rest position for when device orientation = flat on table
        public Vector3 restPosition = new Vector3(0, 0, -1);

        /// <summary>
        /// Looked up by name in Awake for hh60 only. At low rotor speed the hh60 tail rotor model
        /// is set relative to this object, and the null check skips that step when the lookup found
        /// nothing.
        /// </summary>
        public GameObject tail_Rotor_pivot;
        //public variables
        public bool ka50;
        public static bool v22;
        public bool hh60;
        /// <summary>
        /// Set in Update from speed and Rotor_angle and read by FixedUpdate, so physics acts on the
        /// mode from the most recent Update.
        /// </summary>
        public static bool v22_plane_mode;
        public static bool negative_velocity;
        public static bool stalling;
        /// <summary>
        /// The last plane-mode yaw step, a tenth of tail_Rotor_Velocity, exposed as a static.
        /// </summary>
        public static float rudder_val;
        public bool tail_normal_rot;
        public bool autorotation;
        public float nasobic;
        /// <summary>
        /// Set only for "tiger"; on the default model branch it reverses the main rotor model's
        /// spin.
        /// </summary>
        public bool doleva;
        public static float pitchAngle;
        public AudioSource clickAudio;
        //start
        public void Start()
        {
            // Start runs after every Awake in the scene, so this clears the static flag even if
            // another object's Awake set it.
            crashedHelicopter = false;
        }

        public void Awake()
        {

            // The stored "vehicle" string picks the airframe; "ka50" and "chinook" both select the
            // counter-rotating coaxial model branch in Update.
            if (PlayerPrefs.GetString("vehicle") == "ka50" || PlayerPrefs.GetString("vehicle") == "chinook")
            {
                ka50 = true;
            }
            else
            {
                ka50 = false;
            }

            if (PlayerPrefs.GetString("vehicle") == "v22")
            {
                v22 = true;
            }
            else
            {
                v22 = false;
            }

            v22_plane_mode = false;
            stalling = false;

            // "pavehawk" and "uh60" share the hh60 branch, which also needs the tail rotor pivot
            // found by name.
            if (PlayerPrefs.GetString("vehicle") == "pavehawk" || PlayerPrefs.GetString("vehicle") == "uh60")
            {
                hh60 = true;
                tail_Rotor_pivot = GameObject.Find("tail_Rotor_pivot");
            }
            else
            {
                hh60 = false;
            }

            // tail_normal_rot depends only on whether an object named "mi8" exists in the scene.
            GameObject mi8 = GameObject.Find("mi8");
            if (mi8 != null)
            {
                tail_normal_rot = true;
            }
            else
            {
                tail_normal_rot = false;
            }

            // Flir_script.Apache follows Fly_control.chopper being 2 and nothing else.
            if (Fly_control.chopper == 2)
            {
                Flir_script.Apache = true;
            }
            else
            {
                Flir_script.Apache = false;
            }

            if (PlayerPrefs.GetString("vehicle") == "tiger")
            {
                doleva = true;
            }
            else
            {
                doleva = false;
            }

            // Static fields keep their values between scene loads, so each flight starts from a
            // cleared crash, gear and FLIR state here.
            crashedHelicopter = false;
            accelerator = Input.acceleration;
            accelerator = calibrationRotation * accelerator;
            // FixedUpdate re-reads accelerator every step, so the value read above matters only
            // until then; Calibrate makes the device's current attitude the neutral one.
            Calibrate();

            podVodou = false;
            vrak_low_called = false;
            gearDestroyed = false;
            Flir_script.inFlir = false;
        }

        //fixedUpdate
        public void FixedUpdate()
        {

            // Rotating raw acceleration by calibrationRotation maps the calibrated attitude onto
            // restPosition's direction, so its x and y, the roll and pitch inputs, are about 0
            // there.
            accelerator = Input.acceleration;
            accelerator = calibrationRotation * accelerator;
            // Rebuilt from zero every step: main-rotor torque is added first, then the tail
            // counter-torque is subtracted.
            Vector3 torque_Vector = Vector3.zero;
            currentDistance = Dashboard_Gauges_Script.groundHit.distance * 3.281f;

            Vector3 angularVelocity = Vector3.zero;

            // In FLIR view more than 2 above the ground, vertical position is frozen and tilt is
            // scaled by 0.01 instead of 19 and 2.75, so the aircraft barely rotates; a v22 at
            // rychlostInt 320 or more gets no pitch or roll at all.
            if (Flir_script.inFlir && Dashboard_Gauges_Script.groundHit.distance > 2)
            {
                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
                angularVelocity = Vector3.zero;

                if (v22)
                {
                    if (Dashboard_Gauges_Script.rychlostInt < 320)
                    {
                        angularVelocity = new Vector3((accelerator.y * 0.01f) * ((forward_Rotor_Torque_Multiplier / 3f)), 1, -(accelerator.x * 0.01f) * sideways_Rotor_Torque_Multiplier);
                    }
                }
                else
                {
                    angularVelocity = new Vector3((accelerator.y * 0.01f) * ((forward_Rotor_Torque_Multiplier / 3f)), 1, -(accelerator.x * 0.01f) * sideways_Rotor_Torque_Multiplier);
                }
            }
            else
            {
                // Braking drag applies only while both tail rotor buttons are held, rychlostInt is
                // above 0 and vyskaInt is 2 or less: 4 for v22 and 1 otherwise. Every other case
                // resets drag to 0.1.
                if (GUI_tail_rotor_negative.touched && GUI_tail_rotor.touched)
                {
                    if (Dashboard_Gauges_Script.rychlostInt > 0 && Dashboard_Gauges_Script.vyskaInt <= 2)
                    {
                        if (v22)
                        {
                            GetComponent<Rigidbody>().drag = 4;
                        }
                        else
                        {
                            GetComponent<Rigidbody>().drag = 1;
                        }
                    }
                    else
                    {
                        GetComponent<Rigidbody>().drag = 0.1f;
                    }
                }
                else
                {
                    GetComponent<Rigidbody>().drag = 0.1f;
                }
                // Hover opposes vertical speed with a fixed 30% of max_Rotor_Force along the
                // body's up axis, about 6672 with the default force. It freezes Y only when
                // velocity.y is exactly 0; while the aircraft rises or falls, the constraints stay
                // as earlier steps left them.
                if (Hover.hoverIsOn)
                {
                    if (GetComponent<Rigidbody>().velocity.y > 0)
                    {
                        GetComponent<Rigidbody>().AddRelativeForce(Vector3.up * max_Rotor_Force * -0.3f);
                    }
                    else if (GetComponent<Rigidbody>().velocity.y < 0)
                    {
                        GetComponent<Rigidbody>().AddRelativeForce(Vector3.up * max_Rotor_Force * 0.3f);
                    }
                    else
                    {
                        GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
                    }
                }
                else if (Dashboard_Gauges_Script.rychlostInt < 1 && Dashboard_Gauges_Script.groundHit.distance < 1f)
                {
                    GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationY;
                }
                else
                {
                    GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
                }
                if (v22)
                {
                    // In v22 airplane flight (rychlostInt above 320 or Rotor_angle past 0.4), the
                    // attitude is rotated directly each physics step instead of through torque.
                    // angularVelocity stays zero here, so it adds no main-rotor torque below.
                    if (Dashboard_Gauges_Script.rychlostInt > 320 || Rotor_angle.angle_value > 0.4f)
                    {

                        int flyAngle = Mathf.RoundToInt(Vector3.Angle(transform.TransformDirection(Vector3.forward), GetComponent<Rigidbody>().velocity)) + 1;

                        float pomer = 0.1f;
                        // In plane mode Update sets tail_Rotor_Velocity to 0.5, −0.5 or 0, so this
                        // yaw step is 0.05, −0.05 or 0 degrees.
                        float rudderValue = tail_Rotor_Velocity * pomer;

                        // Both angles measure bank: with level wings the right axis is 90° from
                        // world up and from world down, and the smaller angle shows which side is
                        // raised.
                        float nakloneniebokombo = Vector3.Angle(transform.TransformDirection(Vector3.right), Vector3.up);
                        float nakloneniebokombo2 = Vector3.Angle(transform.TransformDirection(Vector3.right), new Vector3(0, -1, 0));

                        float pomocnaRuda = 0f;
                        float pomocnaRuda_zatacka = 0f;

                        float k = 0.00115f;

                        // With the right side raised more than 3° (angle under 87), the aircraft
                        // yaws left by (100 − angle) × 0.00115 degrees; at 60° that is 40 ×
                        // 0.00115 = 0.046° per step. The mirrored branch yaws right when the left
                        // side is raised, and within 3° of level there is no bank yaw.
                        if (nakloneniebokombo < 87)
                        {
                            pomocnaRuda = ((100 - nakloneniebokombo) * k) * -1f;

                            if (nakloneniebokombo < 37)
                            {
                                pomocnaRuda_zatacka = (((100 - nakloneniebokombo) * k) / 2f) * -1f; ;
                            }
                        }
                        else
                        {
                            if (nakloneniebokombo2 < 87)
                            {
                                pomocnaRuda = (100 - nakloneniebokombo2) * k;

                                if (nakloneniebokombo2 < 37)
                                {
                                    pomocnaRuda_zatacka = (((100 - nakloneniebokombo2) * k) / 2f) * 1f;
                                }
                            }
                            else
                            {
                                pomocnaRuda = 0;
                            }
                        }

                        // The step pitches by (accelerator.y − 0.2) × 0.6, yaws by the rudder plus
                        // the bank yaw, and rolls by −accelerator.x minus half the rudder. All
                        // values are in degrees and applied in local space once per physics step,
                        // so turn rates follow the fixed timestep; accelerator.y of 0.2 gives no
                        // pitch, and 0.7 gives 0.3° per step.
                        Quaternion rot = Quaternion.Euler(((accelerator.y - 0.2f) * 0.6f), rudderValue + pomocnaRuda, (-accelerator.x * 1f) - (rudderValue / 2));
                        transform.rotation *= rot;

                        rudder_val = rudderValue;

                    }
                    else
                    {
                        angularVelocity = new Vector3((accelerator.y * 19f) * ((forward_Rotor_Torque_Multiplier / 3f)), 1, -(accelerator.x * 2.75f) * sideways_Rotor_Torque_Multiplier);
                    }
                }
                else
                {
                    // With the default multipliers of 0.5, accelerator.y 0.5 gives x = 0.5 × 19 ×
                    // 0.5 / 3 ≈ 1.58, and accelerator.x 0.2 gives z = −0.2 × 2.75 × 0.5 = −0.275.
                    // y is fixed at 1, the main-rotor yaw that the tail torque cancels.
                    angularVelocity = new Vector3((accelerator.y * 19f) * ((forward_Rotor_Torque_Multiplier / 3f)), 1, -(accelerator.x * 2.75f) * sideways_Rotor_Torque_Multiplier);
                }
            }

            if (main_Rotor_Active)
            {
                if (v22_plane_mode)
                {
                    torque_Vector = new Vector3(Mathf.Lerp(torque_Vector.x, 0f, Time.deltaTime), Mathf.Lerp(torque_Vector.y, 0f, Time.deltaTime), Mathf.Lerp(torque_Vector.z, 0f, Time.deltaTime));

                }
                else
                {
                    //with all of our rotor energy going into the main rotor, we need stronger multipliers here
                    torque_Vector += (angularVelocity * max_Rotor_Force * rotor_Velocity);
                }

                // Autorotation needs more than 2 above the ground, rotor_Velocity under 0.3 and
                // the engine off. It then adds 40% of max_Rotor_Force as lift only while the
                // aircraft moves forward in local space, and the flag also fixes the tail
                // counter-torque value in Update.
                if (Dashboard_Gauges_Script.groundHit.distance > 2)
                {
                    //do autorotation
                    if (rotor_Velocity < 0.3f && engine_button.engineOff)
                    {
                        autorotation = true;
                        Vector3 velocity = GetComponent<Rigidbody>().velocity;
                        if (transform.InverseTransformDirection(velocity).z > 0)
                        {
                            GetComponent<Rigidbody>().AddRelativeForce(Vector3.up * max_Rotor_Force * 0.4f);
                        }
                    }
                    else
                    {
                        autorotation = false;
                    }
                }
                else
                {
                    autorotation = false;
                }
                // There is no lift while the engine is starting. Helicopters get lift only above
                // rotor_Velocity 0.4, so at 0.4 or below thrust is zero rather than small; at 0.5
                // it is about 11120.6 along the body's up axis. V22 plane mode keeps 85% of that,
                // or 65% above rychlostInt 380 with the rotors tilted past 0.4.
                if (engine_button.starting == false)
                {
                    if (v22 && v22_plane_mode)
                    {
                        if (Dashboard_Gauges_Script.rychlostInt > 380 && Rotor_angle.angle_value > 0.4f)
                        {
                            GetComponent<Rigidbody>().AddRelativeForce(Vector3.up * max_Rotor_Force * rotor_Velocity * 0.65f);
                        }
                        else
                        {
                            GetComponent<Rigidbody>().AddRelativeForce(Vector3.up * max_Rotor_Force * rotor_Velocity * 0.85f);
                        }
                    }
                    else
                    {
                        if (rotor_Velocity > 0.4f)
                        {
                            GetComponent<Rigidbody>().AddRelativeForce(Vector3.up * max_Rotor_Force * rotor_Velocity);
                        }
                    }
                }
                if (v22)
                {
                    // V22 forward thrust comes from the lever mode. Mode 3 with the rotors past
                    // 0.4 and more than 20 above the ground gives 1.5 × max_Rotor_Force ×
                    // rotor_Velocity. Mode 2 with the rotors between 0.3 and 0.4 gives 0.75 of
                    // that in the air and 0.2 within 2 of the ground; otherwise nose attitude
                    // decides, as for helicopters.
                    if (v22_paka.current_mode == 3 && Rotor_angle.angle_value > 0.4f && Dashboard_Gauges_Script.groundHit.distance > 20f)
                    {
                        GetComponent<Rigidbody>().AddRelativeForce(Vector3.forward * max_Rotor_Force * rotor_Velocity * 1.5f);
                    }
                    else if (v22_paka.current_mode == 2 && Rotor_angle.angle_value > 0.3f && Rotor_angle.angle_value < 0.4f)
                    {
                        if (Dashboard_Gauges_Script.groundHit.distance <= 2)
                        {
                            GetComponent<Rigidbody>().AddRelativeForce(Vector3.forward * max_Rotor_Force * rotor_Velocity * 0.20f);
                        }
                        else
                        {
                            GetComponent<Rigidbody>().AddRelativeForce(Vector3.forward * max_Rotor_Force * rotor_Velocity * 0.75f);
                        }
                    }
                    else
                    {
                        if (Vector3.Angle(Vector3.up, transform.forward) > 100)
                        {
                            GetComponent<Rigidbody>().AddRelativeForce(Vector3.forward * max_Rotor_Force * rotor_Velocity / 2);
                        }
                        if (Vector3.Angle(Vector3.up, transform.forward) < 80)
                        {
                            GetComponent<Rigidbody>().AddRelativeForce(-Vector3.forward * max_Rotor_Force * rotor_Velocity / 3);
                        }
                    }
                }
                else
                {
                    // An angle over 100° between world up and the nose means the nose is more than
                    // 10° down, which adds a forward push of half max_Rotor_Force ×
                    // rotor_Velocity. Under 80° the nose is more than 10° up and the push is
                    // backward at a third; between 80° and 100° nothing is added.
                    if (Vector3.Angle(Vector3.up, transform.forward) > 100)
                    {
                        GetComponent<Rigidbody>().AddRelativeForce(Vector3.forward * max_Rotor_Force * rotor_Velocity / 2);
                    }
                    if (Vector3.Angle(Vector3.up, transform.forward) < 80)
                    {
                        GetComponent<Rigidbody>().AddRelativeForce(-Vector3.forward * max_Rotor_Force * rotor_Velocity / 3);
                    }
                }

                if (v22)
                {
                    if (!v22_plane_mode)
                    {
                        if (Vector3.Angle(Vector3.up, transform.up) < 80)
                        {
                            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, transform.rotation.eulerAngles.y, 0), Time.deltaTime * rotor_Velocity * 2);
                        }
                    }
                }
                else
                {
                    // While the body's up axis is within 80° of world up, roll and pitch are eased
                    // toward level with the heading kept, by a factor of Time.deltaTime ×
                    // rotor_Velocity × 2 (0.04 at full speed with a 0.02 s step). Past 80° there
                    // is no righting, and a v22 skips this step in plane mode.
                    if (Vector3.Angle(Vector3.up, transform.up) < 80)
                    {
                        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, transform.rotation.eulerAngles.y, 0), Time.deltaTime * rotor_Velocity * 2);
                    }
                }
            }

            // When Update has set tail_Rotor_Velocity to max_Rotor_Force × rotor_Velocity /
            // max_tail_Rotor_Force, this cancels the y = 1 main-rotor term exactly. A
            // tailRotorDirection of 1 lowers that value by 0.7, leaving +0.7 × 15000 = 10500 of
            // yaw; 2 leaves −10500.
            if (tail_Rotor_Active)
            {
                if (v22_plane_mode)
                {
                    torque_Vector = new Vector3(Mathf.Lerp(torque_Vector.x, 0f, Time.deltaTime), Mathf.Lerp(torque_Vector.y, 0f, Time.deltaTime), Mathf.Lerp(torque_Vector.z, 0f, Time.deltaTime));
                }
                else
                {
                    torque_Vector -= Vector3.up * max_tail_Rotor_Force * tail_Rotor_Velocity;
                }
            }

            if (v22)
            {
                // Torque is applied about the body's own axes, so y is always the aircraft's yaw
                // axis whatever its attitude.
                GetComponent<Rigidbody>().AddRelativeTorque(torque_Vector);
            }
            else
            {
                GetComponent<Rigidbody>().AddRelativeTorque(torque_Vector);
            }

            //pitch angle
            pitchAngle = Vector3.Angle(GetComponent<Rigidbody>().velocity.normalized, Vector3.forward);
            // A dot below 0 means the aircraft moves more backward than forward. At rest Normalize
            // returns a zero vector, the dots are 0, and both flags end false.
            if (Vector3.Dot(transform.forward, Vector3.Normalize(GetComponent<Rigidbody>().velocity)) < 0)
            {
                negative_velocity = true;
            }
            else
            {
                negative_velocity = false;
            }

            // Stalling means the velocity points more than about 127° from the body's up axis (dot
            // below −0.6) while not lying within about 20° of the nose (dot below 0.94).
            if (Vector3.Dot(transform.up, Vector3.Normalize(GetComponent<Rigidbody>().velocity)) < -0.6f && Vector3.Dot(transform.forward, Vector3.Normalize(GetComponent<Rigidbody>().velocity)) < 0.94f)
            {
                stalling = true;
            }
            else
            {
                stalling = false;
            }
        }

        public void Update()
        {
            // At vyskaInt 15090 or more, rotor_Velocity is set to 0.5 every frame, overriding any
            // higher value at that altitude.
            if (Dashboard_Gauges_Script.vyskaInt >= 15090)
            {
                rotor_Velocity = 0.5f;
            }

            if (calibratePressed)
            {
                Calibrate();
                calibratePressed = false;
            }

            // The audio pitch takes the rotor speed before it is zeroed, so the sound drops to 0
            // on the following frame; hover is switched off and constraints are cleared so the
            // wreck falls freely.
            if (crashedHelicopter)
            {
                GetComponent<AudioSource>().pitch = rotor_Velocity;
                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
                rotor_Velocity = 0;
                Hover.hoverIsOn = false;
            }
            else
            {
                // While running, pitch follows rotor_Velocity above 0.6, holds at 0.6 from above
                // 0.16 up to 0.6, and is 0.6 minus rotor_Velocity at 0.16 or below (0.1 gives
                // 0.5). While starting, it tracks rotor_Velocity directly.
                if (engine_button.engineOff == false)
                {
                    if (engine_button.starting == false)
                    {
                        if (rotor_Velocity > 0.16f)
                        {
                            if (rotor_Velocity > 0.6f)
                            {
                                GetComponent<AudioSource>().pitch = rotor_Velocity;
                            }
                            else
                            {
                                GetComponent<AudioSource>().pitch = 0.6f;
                            }
                        }
                        else
                        {
                            GetComponent<AudioSource>().pitch = 0.6f - rotor_Velocity;
                        }
                    }
                    else
                    {
                        GetComponent<AudioSource>().pitch = rotor_Velocity;
                    }
                }

                else
                {
                    // With the engine off, the pitch follows rotor_Velocity as the rotor runs
                    // down.
                    if (GetComponent<AudioSource>().pitch > rotor_Velocity)
                    {
                        if (rotor_Velocity < 0.2f && rotor_Velocity >= 0f)
                        {
                            GetComponent<AudioSource>().pitch = rotor_Velocity;
                        }
                        else
                        {
                            GetComponent<AudioSource>().pitch = rotor_Velocity;
                        }
                    }
                    else
                    {
                        GetComponent<AudioSource>().pitch = rotor_Velocity;
                    }
                }
            }
            // rotor_Collective mirrors the audio pitch, so with the engine running, not starting
            // and rotor_Velocity in 0–1, it stays at 0.44 or above.
            rotor_Collective = GetComponent<AudioSource>().pitch;

            // Rotor models turn and rotor angles accumulate only while the game is not paused.
            if (Pause_script.pauseValue == false)
            {
                //rotor up
                if (ka50)
                {
                    // Both coaxial models are set from the body's rotation, the upper at +2× and
                    // the lower at −2× rotor_Rotation with a 90° z offset, so they counter-rotate.
                    if (main_Rotor_Active)
                    {
                        main_Rotor_Up_model.transform.rotation = transform.rotation * Quaternion.Euler(0, rotor_Rotation * 2, 0);
                    }
                    if (tail_Rotor_Active)
                    {
                        main_Rotor_Down_model.transform.rotation = transform.rotation * Quaternion.Euler(0, -rotor_Rotation * 2, 90);
                    }
                }

                else if (v22)
                {
                    // Update owns v22_plane_mode; it uses the same speed and rotor-angle test as
                    // FixedUpdate's airplane branch.
                    if (Dashboard_Gauges_Script.rychlostInt > 320 || Rotor_angle.angle_value > 0.4f)
                    {
                        v22_plane_mode = true;
                    }
                    else
                    {
                        v22_plane_mode = false;
                    }

                    // While the engine runs, the v22 rotors are composed onto their own current
                    // rotation each frame instead of being set from the body; with the engine off
                    // they are set from the body again below.
                    if (main_Rotor_Active)
                    {
                        main_Rotor_Up_model.transform.rotation = main_Rotor_Up_model.transform.rotation * Quaternion.Euler(0, rotor_Rotation * 2, 0);
                    }
                    if (tail_Rotor_Active)
                    {
                        main_Rotor_Down_model.transform.rotation = main_Rotor_Down_model.transform.rotation * Quaternion.Euler(0, -tail_Rotor_Rotation * 2, 0);
                    }
                    if (engine_button.engineOff)
                    {
                        if (main_Rotor_Active)
                        {
                            main_Rotor_Up_model.transform.rotation = transform.rotation * Quaternion.Euler(0, rotor_Rotation * 2, 0);
                        }
                        if (tail_Rotor_Active)
                        {
                            main_Rotor_Down_model.transform.rotation = transform.rotation * Quaternion.Euler(0, -tail_Rotor_Rotation * 2, 0);
                        }
                    }
                }
                else if (hh60)
                {
                    // Below rotor_Velocity 0.15 the hh60 models are set from the body and the tail
                    // pivot; above it they are composed onto their current rotation.
                    if (rotor_Velocity < 0.15f)
                    {
                        if (main_Rotor_Active)
                        {
                            main_Rotor_Up_model.transform.rotation = transform.rotation * Quaternion.Euler(0, -rotor_Rotation, 0);
                        }
                        if (tail_Rotor_Active && tail_Rotor_pivot != null)
                        {
                            main_Rotor_Down_model.transform.rotation = tail_Rotor_pivot.transform.rotation * Quaternion.Euler(-tail_Rotor_Rotation, 0, 0);
                        }
                    }
                    else
                    {
                        if (main_Rotor_Active)
                        {
                            main_Rotor_Up_model.transform.rotation = main_Rotor_Up_model.transform.rotation * Quaternion.Euler(0, -rotor_Rotation, 0);
                        }
                        if (tail_Rotor_Active)
                        {
                            main_Rotor_Down_model.transform.rotation = main_Rotor_Down_model.transform.rotation * Quaternion.Euler(-tail_Rotor_Rotation * 2, 0, 0);
                        }
                    }
                }
                else
                {
                    // On the default branch the main rotor model turns positively for "tiger" and
                    // negatively otherwise, and the tail model turns about its local x axis.
                    if (doleva)
                    {
                        if (main_Rotor_Active)
                        {
                            main_Rotor_Up_model.transform.rotation = transform.rotation * Quaternion.Euler(0, rotor_Rotation, 0);
                        }
                    }
                    else if (main_Rotor_Active)
                    {
                        main_Rotor_Up_model.transform.rotation = transform.rotation * Quaternion.Euler(0, -rotor_Rotation, 0);
                    }
                    //tail
                    if (tail_Rotor_Active)
                    {
                        main_Rotor_Down_model.transform.rotation = transform.rotation * Quaternion.Euler(tail_Rotor_Rotation, 0, 0);
                    }
                }

                // Normal running adds 7200 × 4 × rotor_Velocity degrees per second to the main
                // rotor angle and 2200 × 8 × rotor_Velocity to the tail; at rotor_Velocity 1 and a
                // 0.02 s frame that is 576° and 352°. While starting or turning off, the factors
                // are 0.25 and 0.5 under rotor_Velocity 0.2, and 0.5 and 5 otherwise.
                if (engine_button.starting == false && engine_button.rotationTurningOff == false)
                {
                    rotor_Rotation += max_Rotor_Velocity * (rotor_Velocity * 4) * Time.deltaTime;
                    tail_Rotor_Rotation += max_Tail_Rotor_Velocity * (rotor_Velocity * 8) * Time.deltaTime;
                }
                else if (rotor_Velocity < 0.2f)
                {
                    rotor_Rotation += max_Rotor_Velocity * (rotor_Velocity * 0.25f) * Time.deltaTime;
                    tail_Rotor_Rotation += max_Tail_Rotor_Velocity * (rotor_Velocity * 0.5f) * Time.deltaTime;
                }
                else
                {
                    rotor_Rotation += max_Rotor_Velocity * (rotor_Velocity * 0.5f) * Time.deltaTime;
                    tail_Rotor_Rotation += max_Tail_Rotor_Velocity * (rotor_Velocity * 5) * Time.deltaTime;
                }
            }

            //define a fixed tail_Rotor_Velocity based around main_Rotor_Velocity so that no matter what speed the main rotor is
            //the nose will not spin
            //also so that the helicopter wont spin out in a spectacular fashion if it loses power or nears it's terminal velocity

            float hoverRatio = GetComponent<Rigidbody>().mass * Mathf.Abs(Physics.gravity.y) / max_Rotor_Force;

            // This is the tail setting that balances the main rotor's yaw torque: max_Rotor_Force
            // × rotor_Velocity / max_tail_Rotor_Force, about 1.483 at full speed with the
            // defaults. In autorotation it is fixed at a fifth of max_Rotor_Force over
            // max_tail_Rotor_Force, about 0.297.
            float calculatedMainRotorVelocity = 0;

            if (autorotation)
            {
                calculatedMainRotorVelocity = (max_Rotor_Force / 5f) / max_tail_Rotor_Force;
            }
            else
            {
                calculatedMainRotorVelocity = (max_Rotor_Force * rotor_Velocity) / max_tail_Rotor_Force;
            }

            if (!Flir_script.inFlir)
            {
                if (v22_plane_mode == false)
                {
                    if (tailRotorDirection == 1)
                    {
                        tail_Rotor_Velocity = calculatedMainRotorVelocity - 0.7f;
                        tailRotorDirection = 0;
                    }
                    else if (tailRotorDirection == 2)
                    {
                        tail_Rotor_Velocity = calculatedMainRotorVelocity - -0.7f;
                        tailRotorDirection = 0;
                    }
                    else
                    {
                        // With no yaw input, (90 − angle between world up and the right axis) /
                        // 100 is added, so FixedUpdate's net yaw torque is −15000 × that term.
                        // Level wings add nothing; the right side lowered by 30° (angle 120) gives
                        // −0.3, which is +4500 about the local y axis, yawing toward the lowered
                        // right side.
                        tail_Rotor_Velocity = calculatedMainRotorVelocity + ((90 - (Vector3.Angle(Vector3.up, transform.right))) / 100f);
                    }
                }
                else
                {
                    // In v22 plane mode FixedUpdate does not apply this value as counter-torque.
                    // It is 0.5 or −0.5 for one frame on yaw input and 0 otherwise, and the
                    // airplane branch uses a tenth of it as yaw.
                    float num = 0f;
                    if (tailRotorDirection == 1)
                    {
                        tail_Rotor_Velocity = 0.5f;
                        num = Mathf.Lerp(num, 0.5f, Time.deltaTime);
                        tailRotorDirection = 0;
                    }
                    else if (tailRotorDirection == 2)
                    {
                        tail_Rotor_Velocity = -0.5f;
                        num = Mathf.Lerp(num, -0.5f, Time.deltaTime);
                        tailRotorDirection = 0;
                    }
                    else
                    {
                        tail_Rotor_Velocity = Mathf.Lerp(num, 0f, Time.deltaTime * 0.1f);
                    }
                }
            }
            else
            {
                // In FLIR view the yaw input is only ±0.025, a net 375 of torque, and no bank term
                // is added.
                if (tailRotorDirection == 1)
                {
                    tail_Rotor_Velocity = calculatedMainRotorVelocity - 0.025f;
                    tailRotorDirection = 0;
                }
                else if (tailRotorDirection == 2)
                {
                    tail_Rotor_Velocity = calculatedMainRotorVelocity - -0.025f;
                    tailRotorDirection = 0;
                }
                else
                {
                    tail_Rotor_Velocity = calculatedMainRotorVelocity;
                }
            }

            // The clamp runs after this frame's audio, rotor spin and tail calculations, so those
            // used the value as other scripts left it; FixedUpdate sees the clamped value.
            if (rotor_Velocity > 1f)
            {
                rotor_Velocity = 1f;
            }
            else if (rotor_Velocity < 0f)
            {
                rotor_Velocity = 0f;
            }

            // gearDestroyCalled keeps the wreck explosion to one spawn, however many frames
            // gearDestroyed stays true.
            if (gearDestroyed == true && gearDestroyCalled == false)
            {
                Instantiate(low_Vrak_explosion, transform.position, transform.rotation);
                gearDestroyCalled = true;
            }
        }

        public void OnCollisionEnter(Collision collision)
        {
            // An impact faster than 8 counts as a crash only when its y component exceeds 15.
            // Several of the checks below can pass on the same collision, and each spawns its own
            // explosion.
            if (collision.relativeVelocity.magnitude > 8)
            {
                if (collision.relativeVelocity.y > 15f)
                {
                    if (gearDestroyed == false)
                    {
                        gearDestroyed = true;
                    }
                    Instantiate(explosion_Prefab, transform.position, transform.rotation);
                    Hover.hoverIsOn = false;
                    engine_button.engineOff = true;
                    crashedHelicopter = true;
                    highCrash = true;
                }
            }
            // The vertical impact is weighted by how closely the impact direction matches the
            // aircraft's own travel. With the two aligned (dot 1), a relativeVelocity.y of 10
            // gives 10, over the limit of 8; the same hit with perpendicular directions (dot 0)
            // gives 0.
            if ((Vector3.Dot(collision.relativeVelocity.normalized, GetComponent<Rigidbody>().velocity.normalized) * collision.relativeVelocity.y) > 8f)
            {
                if (gearDestroyed == false)
                {
                    gearDestroyed = true;
                }
                Instantiate(explosion_Prefab, transform.position, transform.rotation);
                Hover.hoverIsOn = false;
                engine_button.engineOff = true;
                crashedHelicopter = true;
                highCrash = true;
            }

            // The same weighting is applied to z, with either sign beyond 8. It counts only when
            // the ground ray is longer than 1, so forward or backward bumps while resting on the
            // ground cause no crash.
            if ((Vector3.Dot(collision.relativeVelocity.normalized, GetComponent<Rigidbody>().velocity.normalized) * collision.relativeVelocity.z) > 8f ||
                (Vector3.Dot(collision.relativeVelocity.normalized, GetComponent<Rigidbody>().velocity.normalized) * collision.relativeVelocity.z) < -8)
            {
                if (Dashboard_Gauges_Script.groundHit.distance > 1)
                {
                    Instantiate(explosion_Prefab, transform.position, transform.rotation);
                    Hover.hoverIsOn = false;
                    engine_button.engineOff = true;
                    crashedHelicopter = true;
                    highCrash = true;
                }
            }

            if (Dashboard_Gauges_Script.rychlostInt > 30)
            {
                Instantiate(gearSmoke_prefab, transform.position, transform.rotation);
            }

            // Once the aircraft has crashed, in this or an earlier collision, a weaker weighted
            // vertical impact over 5 sets gearDestroyed, and Update then spawns low_Vrak_explosion
            // once.
            if (crashedHelicopter)
            {
                if ((Vector3.Dot(collision.relativeVelocity.normalized, GetComponent<Rigidbody>().velocity.normalized) * collision.relativeVelocity.y) > 5f)
                {
                    gearDestroyed = true;
                }
            }
        }

        /// <summary>
        /// Takes the current device tilt and builds the rotation that carries it onto restPosition.
        /// Applying calibrationRotation to that same reading then gives restPosition's direction,
        /// so the x and y tilt inputs read about 0 in the held attitude.
        /// </summary>
        public void Calibrate()
        {
            Vector3 wantedDeviceOrientation = Input.acceleration;
            calibrationRotation = Quaternion.FromToRotation(wantedDeviceOrientation, restPosition);
        }

        /// <summary>
        /// This coroutine waits 10 seconds of scaled game time and then sets crashedHelicopter,
        /// which the next Update acts on by stopping the rotor.
        /// </summary>
        public IEnumerator Delay()
        {
            yield return new WaitForSeconds(10);
            crashedHelicopter = true;
            yield return null;
        }
    }
}
