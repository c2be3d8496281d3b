/*
 * Plays impact sounds and grades touchdowns from collisions. Awake finds the _Achievements object
 * and loads three flags from preferences, where nonzero means set. Update sets takeoff_done once
 * the ground distance exceeds 10 and clears touched whenever it exceeds 1. On a collision, total
 * relative speed picks the sound and vertical speed picks one of three grading calls. A grade is
 * given only after a takeoff, with fYz under 99 and no crash; takeoff_done is then cleared, so
 * each landing is graded once.
 */
using UnityEngine;

namespace SOLDANOR
{
    public class Landing_hard : MonoBehaviour
    {

        public AudioSource sound_Land_Hard;
        public AudioSource sound_Land_Hard_Gear;
        public bool landing;
        public bool landing_hard;
        public bool landing_perfect;
        public bool takeoff_done;
        public bool touched;
        public GameObject achievement_audio;

        void Awake()
        {
            takeoff_done = false;
            touched = true;
            achievement_audio = GameObject.Find("_Achievements");
            // GetInt returns 0 for a missing key, so an unset preference leaves its flag false.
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
        }

        void OnCollisionEnter(Collision collision)
        {
            // Impacts above 4 in total relative speed play the hard-landing sound; above 1, the gear's.
            if (collision.relativeVelocity.magnitude > 4f)
            {
                sound_Land_Hard.Play();
            }
            else if (collision.relativeVelocity.magnitude > 1f)
            {
                if (!helicopter_script.gearDestroyed)
                {
                    sound_Land_Hard_Gear.Play();
                }
                else
                {
                    sound_Land_Hard.Play(); // pokud jsou znicene kola, tak je slyseti tvrde pristi
                }
            }

            // Impacts above 20 in total speed skip grading. Below that, vertical speed above 8
            // calls Landing, above 3 LandingHard and above 1 LandingPerfect. For example, 5
            // vertical and 6 total plays the hard sound and is graded as hard.
            if (collision.relativeVelocity.magnitude > 20f)
            {

            }
                
            else if (collision.relativeVelocity.y > 8f)
            { // tvrdy naraz
                if (Dashboard_Gauges_Script.fYz < 99f)
                { // protoze penalizuji i treni kol, ktere urcite ve vzduchu vyssi rychlost nez 5
                    touched = true;
                    if (takeoff_done && touched && !helicopter_script.crashedHelicopter)
                    {
                        Landing();
                        takeoff_done = false;
                    }
                }
            }
            else if (collision.relativeVelocity.y > 3f)
            { // tvrde pristani
                if (Dashboard_Gauges_Script.fYz < 99f)
                { // protoze penalizuji i treni kol, ktere urcite ve vzduchu vyssi rychlost nez 5
                    touched = true;
                    if (takeoff_done && touched && !helicopter_script.crashedHelicopter)
                    {
                        LandingHard();
                        takeoff_done = false;
                    }
                }
            }
            else if (collision.relativeVelocity.y > 1)
            {
                if (Dashboard_Gauges_Script.fYz < 99f)
                { // protoze penalizuji i treni kol, ktere urcite ve vzduchu vyssi rychlost nez 5
                    touched = true;
                    if (takeoff_done && touched && !helicopter_script.crashedHelicopter)
                    {
                        LandingPerfect();
                        takeoff_done = false;
                    }
                }
            }


        }
        //3 result conditions
        void Landing()
        {
        }
        void LandingHard()
        {
        }
        void LandingPerfect()
        {
        }

        void Update()
        {

            //distance between UAV and ground
            if (Dashboard_Gauges_Script.groundHit.distance > 10f)
            {
                // A climb past 10 units sets takeoff_done so the next touchdown can be graded.
                takeoff_done = true;
            }
            if (Dashboard_Gauges_Script.groundHit.distance > 1f)
            {
                touched = false;
            }

        }
    }
}
