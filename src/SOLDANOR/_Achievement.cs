/*
 * Loads the player's saved achievement unlock flags from PlayerPrefs into memory when the
 * component starts. Awake clears the per-session static state, reads the stored point total and
 * caches the AudioSource. Start, which Unity runs after Awake, then loads each flag in turn. The
 * weapon-hit flags are static, so one value is shared by every instance and by other classes.
 */
using UnityEngine;

namespace SOLDANOR
{
    public class _Achievement : MonoBehaviour
    {

        /// <summary>
        /// Per-instance unlock flags; Start fills takeoff, crash, the speed flags and the landing
        /// flags from PlayerPrefs.
        /// </summary>
        bool takeoff = false, takeoff0 = false, takeoff1 = false, takeoff2 = false, takeoff3 = false, takeoff4 = false, crash = false;
        bool fast_250 = false, fast_400 = false;
        bool landing = false, landing_hard = false, landing_perfect = false;
        /// <summary>
        /// Static hit flags: Start overwrites them with the saved state, so a value set before
        /// Start runs is lost.
        /// </summary>
        public static bool hellfireHit = false;
        public static bool rocketHit = false;
        public static bool hellfireHit_building = false;
        public static bool rocketHit_building = false;

        public static int leaderBoard = 0;
        public static bool takeoff_done = false;

        bool crashed = false;
        public static int soucet, previous_points, crashes;
        AudioSource audioSource;

        public void Awake()
        {
            takeoff_done = false;
            crashed = false;
            leaderBoard = 0;
            // GetInt returns 0 for a key that was never saved, so a first run starts from zero
            // points.
            previous_points = PlayerPrefs.GetInt("achievement_points");
            // Cached once; it stays null if this object has no AudioSource.
            audioSource = GetComponent<AudioSource>();
        }
        // Use this for initialization
        public void Start()
        {
            // A stored 0 or a missing key gives false, and any other value, such as 1 or -1, gives
            // true; every key below follows this rule.
            if (PlayerPrefs.GetInt("takeoff") == 0)
            {
                takeoff = false;
            }
            else
            {
                takeoff = true;
            }
            if (PlayerPrefs.GetInt("crash") == 0)
            {
                crash = false;
            }
            else
            {
                crash = true;
            }
            if (PlayerPrefs.GetInt("fast_250") == 0)
            {
                fast_250 = false;
            }
            else
            {
                fast_250 = true;
            }
            if (PlayerPrefs.GetInt("fast_400") == 0)
            {
                fast_400 = false;
            }
            else
            {
                fast_400 = true;
            }
            takeoff_done = false;

            if (PlayerPrefs.GetInt("landing") == 0)
            {
                landing = false;
            }
            else
            {
                landing = true;
            }
            if (PlayerPrefs.GetInt("landing_hard") == 0)
            {
                landing_hard = false;
            }
            else
            {
                landing_hard = true;
            }
            if (PlayerPrefs.GetInt("landing_perfect") == 0)
            {
                landing_perfect = false;
            }
            else
            {
                landing_perfect = true;
            }
            // Key names differ from field names, e.g. "hellfire_Hit_vehicle" feeds hellfireHit, so
            // both sides must change together.
            if (PlayerPrefs.GetInt("hellfire_Hit_vehicle") == 0)
            {
                hellfireHit = false;
            }
            else
            {
                hellfireHit = true;
            }
            if (PlayerPrefs.GetInt("rocket_Hit_vehicle") == 0)
            {
                rocketHit = false;
            }
            else
            {
                rocketHit = true;
            }
            if (PlayerPrefs.GetInt("hellfire_Hit_building") == 0)
            {
                hellfireHit_building = false;
            }
            else
            {
                hellfireHit_building = true;
            }
            if (PlayerPrefs.GetInt("rocket_Hit_building") == 0)
            {
                rocketHit_building = false;
            }
            else
            {
                rocketHit_building = true;
            }
        }
        public void TakeOff()
        {

        }
        public void Check()
        {

        }
        public void Crashes()
        {

        }


        // Update is called once per frame
        public void Update()
        {

        }
    }
}
