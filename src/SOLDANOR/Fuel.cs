/*
 * Runs the fuel supply as a countdown of timeLeft, starting at gameLength. While fuel is not
 * empty, Update starts a fresh CheckTime coroutine on each frame, except while the refuel button
 * is pressed with the rotor slow. Each coroutine publishes timeLeft through timerGui, waits a
 * second and subtracts an amount set by rotor velocity, so many coroutines overlap. At zero,
 * CheckTime sets emptyFuel, which stops new coroutines, and winds the rotor down in the sim level.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{
    public class Fuel : MonoBehaviour
    {
        public static int checkFailed = 0;
		/// <summary>
		/// Full tank: Awake loads it into Fuel_quantity, timeLeft and timerGui, and a refuel brings
		/// timeLeft back to it.
		/// </summary>
		public static int gameLength = 200000;
        private Vector3 StartPos;
        public static float Fuel_quantity;
        public static float timerGui;
        private float timeSinceLastPlay;
        private float timeLeft;
        public bool fuelFlows;
        public static bool refuel;
        public static bool emptyFuel;
        public int rozdil;

        private bool fuel_achievement = false;
        private bool fuel_achievement_50 = false;

        public GameObject achievement_audio;
        public static int leaderBoard;

        public void Awake()
        {
            Fuel_quantity = gameLength;
            fuelFlows = false;
            emptyFuel = false;
            timeLeft = gameLength;
            timeSinceLastPlay = Time.time;
            StartPos = transform.position;
            timerGui = timeLeft;

            StartCoroutine(CheckTime());
            TimeRemaining();
        }

        public void Update()
        {
            // Refuel needs both the refuel flag and the button press; the press flag is cleared
            // below only once fuel flows, so until then this block repeats every frame.
            if (refuel == true && Refuel_button_script.refuelBtnPressed == true)
            {
                // rozdil is the shortfall, so adding it back yields gameLength: timeLeft 150000
                // gives rozdil 50000 and a new timeLeft of 200000.
                rozdil = (int)(gameLength - timeLeft);
                timeLeft = rozdil + timeLeft;

                emptyFuel = false;

                if (Refuel_button_script.refuelBtnPressed == true && refuel == true)
                {
                    UpdateTimerGui();
                }
            }

            if (emptyFuel == false)
            {
                // Fuel is consumed only while rotor velocity is above 0.35.
                if (helicopter_script.rotor_Velocity > 0.35f)
                {
                    fuelFlows = true;
                }
                else
                {
                    fuelFlows = false;
                }

                if (Refuel_button_script.refuelBtnPressed == true)
                {
                    if (fuelFlows == true)
                    {
                        StartCoroutine(CheckTime());
                        TimeRemaining();
                        Refuel_button_script.refuelBtnPressed = false;
                    }
                    else
                    {
                        fuelFlows = false;
                    }
                }
                else
                {
                    // A new coroutine starts on every such frame and each subtracts on its own, so
                    // while fuel flows at 60 frames per second about 60 subtractions land per
                    // second.
                    StartCoroutine(CheckTime());
                    TimeRemaining();
                }
            }
        }

        /// <summary>
        /// timerGui is the public copy of timeLeft, read by the gauges and the bingo sound.
        /// </summary>
        public void UpdateTimerGui()
        {
            timerGui = timeLeft;

            if (!fuel_achievement_50)
            {
                if (Dashboard_Gauges_Script.fYz < 50f)
                {
                }
            }
        }

        /// <summary>
        /// fuelFlows and timeLeft are read when the coroutine starts, but the cost band after the
        /// wait uses the rotor velocity at that later moment.
        /// </summary>
        IEnumerator CheckTime()
        {
            if (timeLeft > 0)
            {
                if (fuelFlows)
                {
                    if (Pause_script.pauseValue == false || Time.timeScale == 1f)
                    {
                        UpdateTimerGui();
                        yield return new WaitForSeconds(1);

                        // Rotor velocity below 0.5 costs 1, between 0.5 and 0.7 costs 2, and
                        // anything else costs 3; exactly 0.5 falls through to 3.
                        if (helicopter_script.rotor_Velocity < 0.5f)
                        {
                            timeLeft--;
                        }
                        else if (helicopter_script.rotor_Velocity > 0.5f && helicopter_script.rotor_Velocity < 0.7f)
                        {
                            timeLeft = timeLeft - 2;
                        }
                        else
                        {
                            timeLeft = timeLeft - 3;
                        }
                    }
                }
                else
                {
                    // Without flow, timeLeft is truncated and raised by one with no wait, so each
                    // such run adds one; Awake's own call, made with fuelFlows false, takes 200000
                    // to 200001.
                    int timeLeftInt = (int)timeLeft + 1;
                    timeLeft = timeLeftInt;
                }
            }
            else
            {
                fuelFlows = false;
                timeLeft = 0.0f;

                emptyFuel = true;

                if (fuel_achievement == false)
                {
                }

                // refuelReady follows whether inRefuelCollider is set at the moment fuel runs out.
                if (Refuel_Script.inRefuelCollider == false)
                {
                    Refuel_Script.refuelReady = false;
                }
                else
                {
                    Refuel_Script.refuelReady = true;
                }
                //ENGINE ------------------------------------------------------------------
                if (GUI_rotor.simLevel == true)
                {
                    // Above 0.4 the rotor steps to 0.5, 0.25 and 0.1 over about four seconds;
                    // otherwise it steps to 0.1, 0.05 and 0 over about three.
                    if (helicopter_script.rotor_Velocity > 0.4f)
                    {

                        yield return new WaitForSeconds(1);
                        helicopter_script.rotor_Velocity = 0.5f;
                        yield return null;

                        yield return new WaitForSeconds(2);
                        helicopter_script.rotor_Velocity = 0.25f;
                        yield return null;


                        yield return new WaitForSeconds(1);
                        helicopter_script.rotor_Velocity = 0.1f;
                        yield return null;
                    }
                    else
                    {
                        //all the way down
                        yield return new WaitForSeconds(1);
                        helicopter_script.rotor_Velocity = 0.1f;
                        yield return null;


                        yield return new WaitForSeconds(1);
                        helicopter_script.rotor_Velocity = 0.05f;
                        yield return null;

                        yield return new WaitForSeconds(1);
                        helicopter_script.rotor_Velocity = 0f;
                        yield return null;
                    }
                }
            }
        }

        public IEnumerator Refueling()
        {
            yield return new WaitForSeconds(2);
            yield return null;
        }

        /// <summary>
        /// Formats timeLeft as whole minutes, a space and two-digit seconds, with minutes left out
        /// below 60: 125 gives "2 05", 45 gives "45" and 5 gives "05"; a negative value returns
        /// null.
        /// </summary>
        public string TimeRemaining()
        {
            int timeLeftIntGui = (int)timeLeft;
            string minutes = null;

            if (timeLeftIntGui > 59)
            {
                minutes = minutes + (timeLeftIntGui / 60) + " ";
            }

            if (timeLeftIntGui >= 0)
            {
                string seconds = (timeLeftIntGui % 60).ToString();
                if (seconds.Length < 2)
                {
                    minutes = minutes + "0" + seconds;
                }
                else
                {
                    minutes += seconds;
                }
            }
            return minutes;
        }
    }
}
