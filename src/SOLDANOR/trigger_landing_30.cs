/*
 * When an object named "Collider" enters this trigger, it unloads seven soldier objects, hidden in
 * Start, one at a time with a sound each. For missionNr 6, 15 or 21 the unload needs
 * trigger_landing_in.splneno and sets splneno only when the last soldier appears. For any other
 * mission it needs trigger_landing_in_30.splneno, sets splneno and waypoint 4 at once, and unloads
 * afterwards. In both cases a crashed helicopter blocks the start.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{

    public class trigger_landing_30 : MonoBehaviour
    {
        public Collider coll;
        /// <summary>
        /// Static completion flag read by Complete_mission_30; it is cleared in Start because
        /// statics survive scene loads.
        /// </summary>
        public static bool splneno;
        public GameObject soldier1;
        public GameObject soldier2;
        public GameObject soldier3;
        public GameObject soldier4;
        public GameObject soldier5;
        public GameObject soldier6;
        public GameObject soldier7;

        public void Start()
        {
            splneno = false;
            soldier1.active = false;
            soldier2.active = false;
            soldier3.active = false;
            soldier4.active = false;
            soldier5.active = false;
            soldier6.active = false;
            soldier7.active = false;
        }

        public void OnTriggerEnter(Collider other)
        {
            // Matches by object name, not by reference or tag, so any object named Collider can
            // start the sequence; every entry that passes the checks starts another sequence.
            if (other.gameObject.name == "Collider")
            {
                if (target_waypoint.missionNr == 6 || target_waypoint.missionNr == 15 || target_waypoint.missionNr == 21)
                {
                    if (!helicopter_script.crashedHelicopter && trigger_landing_in.splneno == true)
                    {
                        StartCoroutine(Vyloz());
                    }
                }
                else
                {
                    if (trigger_landing_in_30.splneno == true && !helicopter_script.crashedHelicopter)
                    {
                        splneno = true;
                        StartCoroutine(Vyloz());
                        target_waypoint.waypoint3_reached = true;
                        target_waypoint.waypoint_nr = 4;
                    }
                }

            }
        }

        /// <summary>
        /// Timing: soldier1 appears after 2 s and each later one 1 s after the previous, so
        /// soldier7 appears at 8 s.
        /// </summary>
        public IEnumerator Vyloz()
        {
            yield return new WaitForSeconds(2);
            soldier1.active = true;
            GetComponent<AudioSource>().Play();
            StartCoroutine(Vyloz2());
        }
        public IEnumerator Vyloz2()
        {
            yield return new WaitForSeconds(1);
            soldier2.active = true;
            GetComponent<AudioSource>().Play();
            StartCoroutine(Vyloz3());
        }

        public IEnumerator Vyloz3()
        {
            yield return new WaitForSeconds(1);
            GetComponent<AudioSource>().Play();
            soldier3.active = true;
            StartCoroutine(Vyloz4());
        }

        public IEnumerator Vyloz4()
        {
            yield return new WaitForSeconds(1);
            GetComponent<AudioSource>().Play();
            soldier4.active = true;
            StartCoroutine(Vyloz5());
        }
        public IEnumerator Vyloz5()
        {
            yield return new WaitForSeconds(1);
            GetComponent<AudioSource>().Play();
            soldier5.active = true;
            StartCoroutine(Vyloz6());
        }
        public IEnumerator Vyloz6()
        {
            yield return new WaitForSeconds(1);
            GetComponent<AudioSource>().Play();
            soldier6.active = true;
            StartCoroutine(Vyloz7());
        }
        public IEnumerator Vyloz7()
        {
            yield return new WaitForSeconds(1);
            GetComponent<AudioSource>().Play();
            soldier7.active = true;

            // Mission 15 records waypoint 2 and number 3; all others, including 6, 21 and the
            // direct path in OnTriggerEnter, record waypoint 3 and number 4.
            if (target_waypoint.missionNr == 15)
            {
                target_waypoint.waypoint2_reached = true;
                target_waypoint.waypoint_nr = 3;
                splneno = true;
            }
            else
            {
                target_waypoint.waypoint3_reached = true;
                target_waypoint.waypoint_nr = 4;
                splneno = true;
            }
        }
    }
}
