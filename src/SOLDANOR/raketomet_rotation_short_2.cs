/*
 * Fires a rocket at a fixed target while rocket_radius_short_2.inRadius is set and the helicopter
 * has not crashed, then holds for 30 seconds. Awake copies the Inspector target into the static
 * rocket_target and clears the radius, crash and fired flags. Update snaps toward the target with
 * LookAt and calls Shoot. Shoot is guarded by fired; it spawns at spawnPoint_short_2, raises
 * incoming_missile.showNote and starts Delay, which re-arms the launcher.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{
    public class raketomet_rotation_short_2 : MonoBehaviour
    {
        public Transform rocketPrefab;
        public int savedTime;
        public Transform target;

        /// <summary>
        /// Both statics are shared, so each Awake overwrites rocket_target and one shot locks all
        /// instances.
        /// </summary>
        public static bool fired = false;
        public static Transform rocket_target;
        public GameObject[] mytargets;
        public int curtarget;
        public float damp = 1.0F;
        void Awake()
        {
            rocket_radius_short_2.inRadius = false; // osetreni nahodneho spusteni
            helicopter_script.crashedHelicopter = false;
            fired = false;
            rocket_target = target;
        }

        void Update()
        {
            if (rocket_radius_short_2.inRadius)
            {
                if (!helicopter_script.crashedHelicopter)
                {
                    if (rocket_target != null)
                    {
                        //look for closest  
                        transform.LookAt(rocket_target);
                        Shoot();
                    }
                }
            }
        }

        public IEnumerator Delay()
        {
            if (fired)
            {
                yield return new WaitForSeconds(30);
                fired = false;
            }
            yield return null;

        }
        public void Shoot()
        {
            if (!fired)
            {
                //first rocket
                Instantiate(rocketPrefab, transform.Find("spawnPoint_short_2").transform.position, transform.Find("spawnPoint_short_2").transform.rotation);
                incoming_missile.showNote = true;
                fired = true;
                StartCoroutine(Delay());
            }

        }
    }
}
