/*
 * Tracks damage to a rotor part and grounds the helicopter when the part fails. Damage arrives
 * through TakeDamage, either from bullet_shot or from enemy bullets entering this trigger. At zero
 * health the rotor explodes, hover and engine are cut, the third-person view is forced and the
 * crash is marked. Any other object entering the trigger destroys the rotor at once. Update
 * restores health on a repair request, hides the rotor mesh at speed and keeps a crashed
 * helicopter grounded. Health and the crash flags are static, so every instance shares them.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR
{
    public class Rotor_Destruction_Script : MonoBehaviour
    {
        public string rotor_Name;
        /// <summary>
        /// One static pool for every instance; Awake sets it to 150 in the listed missions,
        /// including their LO_ variants, and to 50 elsewhere.
        /// </summary>
        public static int health = 50;
        public GameObject explosion_Prefab;
        public static bool main_Rotor_Crashed;
        public static bool down_Rotor_Crashed;
        public GameObject smoke;
        public AudioSource warning_sound;
        public AudioSource bullet_impact_sound;
        public static bool repaired;
        /// <summary>
        /// This instance's copy of the starting health, restored on repair.
        /// </summary>
        int defaultHealth;

        public void TakeDamage(int Damage)
        {

            // There is no lower bound, so health can go negative, and every later hit repeats the
            // failure steps below.
            health -= Damage;

            if (bullet_impact_sound != null)
            {
                bullet_impact_sound.Play();
            }

            if (health <= 0)
            {
                if (explosion_Prefab != null)
                {
                    Instantiate(explosion_Prefab, transform.position, transform.rotation);
                }

                // Each failing hit trims rotor speed by 0.01 while that speed is positive.
                if (helicopter_script.rotor_Velocity > 0)
                {
                    helicopter_script.rotor_Velocity -= 0.01f;
                }

                Hover.hoverIsOn = false;

                smoke.active = true;

                // turn on third person view camera
                Flir_script.inThird = true;
                Flir_script.inCockpit = false;
                Flir_script.inFlir = false;
                main_Rotor_Crashed = true;

                helicopter_script.crashedHelicopter = true;
                engine_button.engineOff = true;

            }
        }


        void Awake()
        {
            if (Application.loadedLevelName == "mission15" || Application.loadedLevelName == "LO_mission15" ||
                Application.loadedLevelName == "mission16" || Application.loadedLevelName == "LO_mission16" ||
                Application.loadedLevelName == "mission19" || Application.loadedLevelName == "LO_mission19" ||
                Application.loadedLevelName == "mission27" || Application.loadedLevelName == "LO_mission27")
            {
                health = 150;
            }
            else
            {
                health = 50;
            }

            // Static values outlive a scene load, so Awake resets these flags for each scene.
            repaired = false;
            main_Rotor_Crashed = false;
            down_Rotor_Crashed = false;
            if (smoke != null)
            {
                smoke.active = false;
            }
            // Awake re-enables both rotors and clears the crash flag only in sim levels.
            if (GUI_rotor.simLevel)
            {
                helicopter_script.main_Rotor_Active = true;
                helicopter_script.tail_Rotor_Active = true;
                helicopter_script.crashedHelicopter = false;
            }
            GetComponent<Renderer>().enabled = true;

            // Must follow the health choice above, so a repair restores this mission's value.
            defaultHealth = health;

            // Requires an object named warning_sound_GO in the scene.
            warning_sound = GameObject.Find("warning_sound_GO").GetComponent<AudioSource>();
        }


        void Update()
        {

            // A repair request restores this instance's starting health and clears the smoke and
            // the warning, then clears the flag so the restore runs once.
            if (repaired)
            {
                health = defaultHealth;
                smoke.active = false;

                warning_sound.Stop();
                repaired = false;

            }

            // The mesh is hidden above a rotor speed of 0.15 and shown at or below it.
            if (helicopter_script.rotor_Velocity > 0.15f)
            {
                GetComponent<Renderer>().enabled = false;
            }
            else
            {
                GetComponent<Renderer>().enabled = true;
            }

            // Warns below 30 health only while groundHit.distance exceeds 2; the isPlaying check
            // keeps the sound and smoke from restarting every frame.
            if (health < 30 && Dashboard_Gauges_Script.groundHit.distance > 2f)
            {
                if (!warning_sound.isPlaying)
                {
                    warning_sound.Play();
                    smoke.active = true;
                }
            }

            // Re-applied every frame while the crash flag stays set: both rotors off, speed zero,
            // hover and engine off.
            if (helicopter_script.crashedHelicopter == true)
            {
                if (smoke != null)
                {
                    smoke.active = true;
                }

                helicopter_script.main_Rotor_Active = false;
                helicopter_script.tail_Rotor_Active = false;

                helicopter_script.rotor_Velocity = 0;

                Hover.hoverIsOn = false;
                engine_button.engineOff = true;

            }

            // With both rotors crashed, the same grounding is applied without touching the smoke.
            if (main_Rotor_Crashed == true && down_Rotor_Crashed == true)
            {
                helicopter_script.rotor_Velocity = 0;

                helicopter_script.main_Rotor_Active = false;
                helicopter_script.tail_Rotor_Active = false;


                Hover.hoverIsOn = false;
                engine_button.engineOff = true;

            }


        }

        void OnTriggerEnter(Collider other)
        {
            // The public rotor_Name picks the branch; any other value ignores every collision.
            if (rotor_Name == "MainRotor")
            {
                // enemy bullets
                if (other.gameObject.name == "enemy_machine_gun_bullet(Clone)" || other.gameObject.name == "enemy_machine_gun_bullet big(Clone)")
                {
                    // Enemy bullets, matched by their clone names, cost 2 health; any other
                    // collider counts as a strike that destroys the rotor.
                    TakeDamage(2);
                }
                else
                {
                    // Only the main rotor flag is cleared here; Update's crash branch clears both
                    // on the next frame.
                    helicopter_script.main_Rotor_Active = false;
                    if (smoke != null)
                    {
                        smoke.active = true;
                    }

                    main_Rotor_Crashed = true;
                    helicopter_script.rotor_Velocity = 0;

                    helicopter_script.crashedHelicopter = true;
                    engine_button.engineOff = true;
                    Destroy(gameObject);
                }
            }
            else if (rotor_Name == "DownRotor")
            {
                // enemy bullets
                if (other.gameObject.name == "enemy_machine_gun_bullet(Clone)" || other.gameObject.name == "enemy_machine_gun_bullet big(Clone)")
                {
                    TakeDamage(2);
                }
                else
                {

                    // A strike on the lower rotor clears both rotor flags at once.
                    helicopter_script.main_Rotor_Active = false;
                    helicopter_script.tail_Rotor_Active = false;
                    if (smoke != null)
                    {
                        smoke.active = true;
                    }

                    down_Rotor_Crashed = true;
                    helicopter_script.rotor_Velocity = 0;
                    helicopter_script.crashedHelicopter = true;
                    engine_button.engineOff = true;
                    Destroy(gameObject);
                }
            }
        }
    }

}
