/*
 * A landing-zone trigger that unloads seven soldiers. Start shows every soldierN and hides every
 * SIT_soldierN. When an object named "Collider" enters, it sets splneno, moves target_waypoint on
 * to waypoint 3, and starts a coroutine chain. Each step in the chain hides one soldierN, shows
 * its SIT_soldierN and plays the attached sound. While trigger_landing_30.splneno is true, Update
 * hides all seven SIT_soldierN objects on every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace SOLDANOR
{
    public class trigger_landing_in_30 : MonoBehaviour
    {
        public Collider coll;
        /// <summary>
        /// This flag is static, so it outlives scene reloads; Start resets it each time.
        /// </summary>
        public static bool splneno = false;
        public GameObject soldier1;
        public GameObject soldier2;
        public GameObject soldier3;
        public GameObject soldier4;
        public GameObject soldier5;
        public GameObject soldier6;
        public GameObject soldier7;
        public GameObject SIT_soldier1;
        public GameObject SIT_soldier2;
        public GameObject SIT_soldier3;
        public GameObject SIT_soldier4;
        public GameObject SIT_soldier5;
        public GameObject SIT_soldier6;
        public GameObject SIT_soldier7;

        public void Start()
        {
            splneno = false;

            soldier1.active = true;
            soldier2.active = true;
            soldier3.active = true;
            soldier4.active = true;
            soldier5.active = true;
            soldier6.active = true;
            soldier7.active = true;


            SIT_soldier1.active = false;
            SIT_soldier2.active = false;
            SIT_soldier3.active = false;
            SIT_soldier4.active = false;
            SIT_soldier5.active = false;
            SIT_soldier6.active = false;
            SIT_soldier7.active = false;
        }

        // Update is called once per frame
        public void Update()
        {
            // This reads trigger_landing_30's flag, not this class's splneno, and it overrides
            // whatever the chain has shown.
            if (trigger_landing_30.splneno == true)
            {
                SIT_soldier1.active = false;
                SIT_soldier2.active = false;
                SIT_soldier3.active = false;
                SIT_soldier4.active = false;
                SIT_soldier5.active = false;
                SIT_soldier6.active = false;
                SIT_soldier7.active = false;
            }
        }

        public void OnTriggerEnter(Collider other)
        {

            // Nothing guards against a second entry, which starts another chain and sets the
            // waypoint again.
            if (other.gameObject.name == "Collider")
            {
                splneno = true;
                StartCoroutine(Vyloz());
                target_waypoint.waypoint2_reached = true;
                target_waypoint.waypoint_nr = 3;
            }
        }

        public IEnumerator Vyloz()
        {

            // Timeline after entry: soldier 1 at 1.0 s, then one every 0.5 s, so soldier 7 at 4.0
            // s.
            yield return new WaitForSeconds(1f);
            soldier1.active = false;
            GetComponent<AudioSource>().Play();
            SIT_soldier1.active = true;

            // Each step starts the next one, so deactivating this object stops the chain partway
            // through.
            StartCoroutine(Vyloz2());
        }

        public IEnumerator Vyloz2()
        {

            yield return new WaitForSeconds(0.5f);
            soldier2.active = false;
            GetComponent<AudioSource>().Play();
            SIT_soldier2.active = true;


            StartCoroutine(Vyloz3());
        }
        public IEnumerator Vyloz3()
        {

            yield return new WaitForSeconds(0.5f);
            GetComponent<AudioSource>().Play();
            soldier3.active = false;

            SIT_soldier3.active = true;


            StartCoroutine(Vyloz4());
        }

        public IEnumerator Vyloz4()
        {

            yield return new WaitForSeconds(0.5f);
            GetComponent<AudioSource>().Play();
            soldier4.active = false;

            SIT_soldier4.active = true;


            StartCoroutine(Vyloz5());
        }
        public IEnumerator Vyloz5()
        {

            yield return new WaitForSeconds(0.5f);
            GetComponent<AudioSource>().Play();
            soldier5.active = false;

            SIT_soldier5.active = true;


            StartCoroutine(Vyloz6());
        }
        public IEnumerator Vyloz6()
        {

            yield return new WaitForSeconds(0.5f);
            GetComponent<AudioSource>().Play();
            soldier6.active = false;

            SIT_soldier6.active = true;


            StartCoroutine(Vyloz7());
        }
        public IEnumerator Vyloz7()
        {

            yield return new WaitForSeconds(0.5f);
            GetComponent<AudioSource>().Play();
            soldier7.active = false;

            // This is the last step; the chain ends here.
            SIT_soldier7.active = true;
        }
    }
}
