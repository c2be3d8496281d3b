/*
 * Runs a helicopter's missile rack. Awake picks a round count from the "vehicle" player preference
 * and resets the shared flags. Update shows one of two HUD objects depending on pause, lock and
 * ammo. HellfireStart spends a round and spawns the projectile at the helicopter. It reads pause
 * state from Pause_script and lock state and the enemy list from target_helfires, and the round
 * count and justFired flag are static, so every instance of this class shares them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace SOLDANOR
{
    public class Create_missile : MonoBehaviour
    {
        public GameObject projectile;
        public GameObject hellfire;
        public GameObject hellfire_none;
        /// <summary>
        /// Rounds left; Update uses it to choose which HUD object to show, and each shot lowers it
        /// by one.
        /// </summary>
        public static int helfire_number = 0;

        public GameObject playerHelicopter;
        public Vector3 position;
        /// <summary>
        /// Once set, it blocks further shots; this class clears it only in Awake.
        /// </summary>
        public static bool justFired;
        /// <summary>
        /// Copy of the starting count for the chosen vehicle, taken before any round is spent.
        /// </summary>
        public static int default_amount;

        public void Awake()
        {
            // A missing key reads as an empty string and falls to the last branch; for example
            // "ka50" gives 12 rounds and any unlisted name gives 8.
            if (PlayerPrefs.GetString("vehicle") == "apache")
            {
                helfire_number = 8;
            }
            else if (PlayerPrefs.GetString("vehicle") == "mi24")
            {
                helfire_number = 4;
            }
            else if (PlayerPrefs.GetString("vehicle") == "ka50")
            {
                helfire_number = 12;
            }
            else if (PlayerPrefs.GetString("vehicle") == "kiowa")
            {
                helfire_number = 2;
            }
            else if (PlayerPrefs.GetString("vehicle") == "tiger")
            {
                helfire_number = 4;
            }
            else
            {
                helfire_number = 8;
            }

            default_amount = helfire_number;
            playerHelicopter = GameObject.Find("player_Helicopter");
            justFired = false;
            // The empty-rack object stays shown until Update sees a lock.
            hellfire_none.active = true;
            hellfire.active = false;
        }

        /// <summary>
        /// While unpaused, exactly one object shows: hellfire when locked with rounds left,
        /// hellfire_none otherwise; both are hidden during pause.
        /// </summary>
        public void Update()
        {
            if (Pause_script.pauseValue == false)
            {
                if (target_helfires.locked == true)
                {
                    hellfire_none.active = false;
                    if (helfire_number > 0)
                    {
                        hellfire.active = true;
                        hellfire_none.active = false;
                    }
                    else
                    {
                        hellfire_none.active = true;
                        hellfire.active = false;
                    }
                }
                else
                {
                    hellfire_none.active = true;
                    hellfire.active = false;
                }
            }
            else
            {
                hellfire_none.active = false;
                hellfire.active = false;
            }
        }

        public void HellfireStart()
        {
            if (Pause_script.pauseValue == false)
            {
                if (target_helfires.locked == true)
                {
                    if (helfire_number > 0)
                    {
                        position = new Vector3(1f, -5f, 15.5f);

                        // The round is taken before the enemy check below, so with justFired false
                        // and an empty enemy list the count still drops without a missile.
                        if (justFired == false)
                        {
                            helfire_number = helfire_number - 1;
                        }

                        if (target_helfires.mytargets.Length > 0 && justFired == false)
                        {
                            // The projectile starts at the helicopter's own position and rotation.
                            Instantiate(projectile, playerHelicopter.transform.position, playerHelicopter.transform.rotation);
                            GetComponent<AudioSource>().Play();
                            justFired = true;
                        }
                    }
                }
                else
                {
                }
            }
            else
            {
                // do nothing
            }
        }

        /// <summary>
        /// Waits 1.5 seconds of scaled game time, then sets justFired.
        /// </summary>
        public IEnumerator JustFiredHelfire()
        {
            yield return new WaitForSeconds(1.5f);
            justFired = true;
            yield return null;
        }
    }
}
