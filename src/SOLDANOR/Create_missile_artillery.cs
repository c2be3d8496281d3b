/*
 * Drives an artillery-style strike button. Awake sets a per-vehicle round count and the button's
 * idle sprite. Update swaps the Image sprite by lock state and hides it while paused.
 * Hellfire_Artilery spends a round and drops the projectile from above the locked target. Like
 * Create_missile, it reads locked, mytargets and targetPos from target_helfires, but it keeps its
 * own static round count and justFired flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR
{
    public class Create_missile_artillery : MonoBehaviour
    {
        public GameObject projectile;
        public Sprite helfireBtn;
        public Sprite helfireBtn_none;
        public static int helfire_number = 0;

        public GameObject playerHelicopter;
        public Vector3 position;
        public static bool justFired;

        public GUISkin cockpitSkin;
        public static int default_amount;

        public void Awake()
        {
            // Unlike Create_missile, kiowa gets 20 here and there is no tiger case, so tiger falls
            // to the default of 8.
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
                helfire_number = 20;
            }
            else
            {
                helfire_number = 8;
            }

            default_amount = helfire_number;
            playerHelicopter = GameObject.Find("player_Helicopter");
            justFired = false;
            GetComponent<Image>().sprite = helfireBtn_none;
            GetComponent<Image>().enabled = true;
        }

        /// <summary>
        /// Pause and lock are both checked up front; each call spends one round while justFired is
        /// false.
        /// </summary>
        public void Hellfire_Artilery()
        {
            if (Pause_script.pauseValue == false && target_helfires.locked == true)
            {
                if (helfire_number > 0)
                {
                    position = new Vector3(1f, -5f, 15.5f);

                    if (justFired == false)
                    {
                        helfire_number = helfire_number - 1;
                    }

                    if (target_helfires.mytargets.Length > 0 && justFired == false)
                    {
                        if (target_helfires.targetPos != null)
                        {
                            // The spawn point is 2500 units straight above the target; for a
                            // target at (100, 5, -40) the projectile appears at (100, 2505, -40),
                            // using the helicopter's rotation.
                            Vector3 newPos = new Vector3(target_helfires.targetPos.position.x, target_helfires.targetPos.position.y + 2500f, target_helfires.targetPos.position.z);
                            Instantiate(projectile, newPos, playerHelicopter.transform.rotation);
                        }
                        // The sound plays and justFired is set even when targetPos is null and
                        // nothing spawns.
                        GetComponent<AudioSource>().Play();
                        justFired = true;
                    }
                }
            }
        }

        /// <summary>
        /// The sprite tracks lock state only, not the remaining count; pausing hides the button.
        /// </summary>
        public void Update()
        {
            if (Pause_script.pauseValue == false)
            {
                if (target_helfires.locked == true)
                {
                    GetComponent<Image>().enabled = true;
                    GetComponent<Image>().sprite = helfireBtn;
                }
                else
                {
                    GetComponent<Image>().enabled = true;
                    GetComponent<Image>().sprite = helfireBtn_none;
                }
            }
            else
            {
                GetComponent<Image>().enabled = false;
            }
        }

        public IEnumerator JustFiredHelfire()
        {
            yield return new WaitForSeconds(1.5f);
            justFired = true;
            yield return null;
        }
    }
}
