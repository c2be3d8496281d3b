/*
 * Aims a rocket launcher at the nearest object tagged Player and fires one rocket, then waits 30
 * seconds. Awake clears both radius flags, the crash flag and fired, so the scene starts unarmed.
 * While rocket_radius.inRadius is set, Update finds the closest Player-tagged object, turns toward
 * it with a Slerp scaled by damp and deltaTime, and calls Shoot. Shoot spawns a rocket at the
 * spawnPoint child, raises incoming_missile.showNote and sets fired. Delay clears fired and
 * incoming_missile.rocket 30 seconds later.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{
    public class raketomet_rotation : MonoBehaviour
    {
        public Transform rocketPrefab;
        public int savedTime;
        /// <summary>
        /// Static, so one shot locks every launcher of this class for 30 seconds.
        /// </summary>
        public static bool fired = false;
        public static Transform rocket_target;
        public GameObject[] mytargets;
        public int curtarget;
        public float damp = 1.0F;
        void Awake()
        {
            mytargets = GameObject.FindGameObjectsWithTag("Player");
            rocket_radius.inRadius = false;
            rocket_radius_short.inRadius = false; // osetreni nahodneho spusteni
            helicopter_script.crashedHelicopter = false;
            fired = false;
        }

        void Update()
        {
            Quaternion q = Quaternion.identity;
            if (rocket_radius.inRadius)
            {
                GameObject closest_target = null;
                if (!helicopter_script.crashedHelicopter)
                {
                    //find all target 
                    mytargets = GameObject.FindGameObjectsWithTag("Player"); //is more target 

                    if (mytargets.Length > 0)
                    {
                        //first target is closest target 
                        closest_target = mytargets[0];
                        float closestdistance = Vector3.Distance(transform.position, mytargets[0].transform.position);
                        // Index 0 is checked again as the seed. Only a strictly smaller distance
                        // replaces it, so ties keep the earlier target.
                        for (int i = 0; i < mytargets.Length; i++)
                        { //compare with others 
                            float realdistance = Vector3.Distance(transform.position, mytargets[i].transform.position);
                            if (realdistance < closestdistance)
                            {
                                closest_target = mytargets[i];
                                closestdistance = realdistance;
                            }
                        }
                    }
                }
                // After a crash closest_target stays null, so the launcher neither turns nor
                // fires.
                rocket_target = closest_target != null ? closest_target.transform : null;
                if (rocket_target != null)
                {
                    //look for closest  
                    q = Quaternion.LookRotation(rocket_target.position - transform.position);
                    // With damp 1 at 60 frames per second, each frame closes about 1/60 of the
                    // remaining angle.
                    transform.rotation = Quaternion.Slerp(transform.rotation, q, Time.deltaTime * damp);
                    Shoot();
                }
            }
        }
        public IEnumerator Delay()
        {
            if (fired)
            {
                yield return new WaitForSeconds(30);
                fired = false;
                incoming_missile.rocket = false;
            }
            yield return null;

        }
        public void Shoot()
        {
            if (!fired)
            {
                //first rocket
                Instantiate(rocketPrefab, transform.Find("spawnPoint").transform.position, transform.Find("spawnPoint").transform.rotation);
                incoming_missile.showNote = true;
                fired = true;
                StartCoroutine(Delay());
            }

        }
    }
}
