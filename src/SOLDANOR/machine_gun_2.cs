/*
 * Drives a second enemy gun that aims at the Inspector-assigned player and fires while
 * machine_gun_radius_2.inRadius is set and the helicopter has not crashed. Shoot spawns a
 * projectile pushed forward with force 2000 plus a muzzle effect at GUNspawnPoint_2, at most once
 * per fireRate seconds, and starts Delay and FireAgain on each call. Delay sets fired after 1
 * second, which stops shooting. About 4 seconds later FireAgain clears fired and stops the audio.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{
    public class machine_gun_2 : MonoBehaviour
    {
        public Transform rocketPrefab;
        public Transform machine_gun_effect;
        public int savedTime;
        /// <summary>
        /// Static, so it is shared by every machine_gun_2 instance but separate from machine_gun's
        /// flag.
        /// </summary>
        public static bool fired = false;
        public static Transform rocket_target;
        public GameObject[] mytargets;
        public int curtarget;
        public float damp = 3.0F;
        private float nextFire;
        public GameObject player;
        public GameObject enemy;

        public float fireRate = 0.1f; // rychlost strelby

        void Awake()
        {
            mytargets = GameObject.FindGameObjectsWithTag("Player");
            damp = 3;
            fired = false;
        }

        void Update()
        {
            if (machine_gun_radius_2.inRadius && !helicopter_script.crashedHelicopter)
            {
                damp = 0.3f;

                if (player != null)
                {
                    rocket_target = player.transform;
                }

                if (rocket_target != null)
                {
                    //look for closest  
                    transform.LookAt(player.transform.position);
                    Shoot();
                }
            }
        }
        public IEnumerator Delay()
        {
            yield return new WaitForSeconds(1);
            fired = true; //aby v tuto chvili zacal fungovat fire again
            yield return null;

        }
        public IEnumerator FireAgain()
        {
            yield return StartCoroutine(Delay());
            yield return new WaitForSeconds(4);
            if (fired)
            {
                GetComponent<AudioSource>().Stop();
                fired = false;
            }
        }
        public void Shoot()
        {
            if (!fired)
            {
                // At fireRate 0.1, at most ten projectiles a second spawn before Delay sets fired.
                if (Time.time > nextFire)
                {
                    GetComponent<AudioSource>().Play();
                    //first rockett
                    nextFire = Time.time + fireRate;
                    Transform machineInstance = Instantiate(rocketPrefab, GameObject.Find("GUNspawnPoint_2").transform.position, transform.rotation);			//first rocket
                    machineInstance.GetComponent<Rigidbody>().AddForce(transform.forward * 2000);

                    Instantiate(machine_gun_effect, GameObject.Find("GUNspawnPoint_2").transform.position, GameObject.Find("GUNspawnPoint_2").transform.rotation);			//first rocket
                }
                StartCoroutine(Delay());
                StartCoroutine(FireAgain());
            }

        }
    }
}
