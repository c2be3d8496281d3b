/*
 * Steers a launched missile toward target_helfires.targetPos each frame, with a speed set by its
 * own distance to the target and by the player helicopter's distance to it. Update turns and moves
 * the missile, then starts LaunchUp, which sets closeOk from the player's range and adds a climb
 * or a straight push. It also starts LaunchForward, which applies one more turn a second later.
 * While Create_missile.justFired is set, HelfireFly makes the collider solid after 0.15 s. On its
 * first collision the missile spawns explosionPrefab, clears justFired and destroys itself 0.11 s
 * later.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{
    public class Homing : MonoBehaviour
    {

        public float Speed;
        public float Turn;

        public GameObject explosionPrefab;
        public Transform target;
        public GameObject player;
        /// <summary>
        /// True when the player helicopter is more than 400 units from the target; LaunchUp sets it
        /// and the close-range branch of Update reads it.
        /// </summary>
        bool closeOk;
        public void Start()
        {
            player = GameObject.Find("player_Helicopter");
        }
        public void HellfireAttack()
        {
            if (target != null)
            {
                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target.transform.position - transform.position), Turn * Time.deltaTime);


            }
        }
        /// <summary>
        /// Waits one second, then applies one Slerp step toward the target as it stands at that
        /// moment.
        /// </summary>
        public IEnumerator LaunchForward()
        {
            yield return new WaitForSeconds(1);
            HellfireAttack();
        }
        /// <summary>
        /// Player beyond 400: the missile turns now, then after 0.5 s moves forward and half as far
        /// upward at a third of Speed. Otherwise it moves straight ahead at a third of Speed and
        /// turns at once.
        /// </summary>
        public IEnumerator LaunchUp()
        {
           float missileDistance = Vector3.Distance(transform.position, target.transform.position);
            float playerDistance = Vector3.Distance(player.transform.position, target.transform.position);

            if (playerDistance > 400)
            {

                closeOk = true;
                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target.transform.position - transform.position), Turn * Time.deltaTime);
                yield return new WaitForSeconds(0.5f);
                transform.position += (transform.forward + transform.up / 2) * Speed / 3 * Time.deltaTime;
            }
            else
            {
                closeOk = false;
                transform.position += transform.forward * Speed / 3 * Time.deltaTime;

                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target.transform.position - transform.position), Turn * Time.deltaTime);

            }
           
        }
    

        public void Update()
        {
            if (target_helfires.mytargets.Length > 0)
            {
                if (target_helfires.targetPos != null)
                {
                    target = target_helfires.targetPos.transform;

                    transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target.transform.position - transform.position), Turn * Time.deltaTime);
                    transform.position += transform.forward * Speed / 4 * Time.deltaTime;

                    // LaunchUp's code before its first yield runs at once, so closeOk is already
                    // updated for the checks below. Example with the player 300 from the target
                    // and the missile 1200 away: this frame adds Speed/4 here, Speed/3 in LaunchUp
                    // and Speed below.
                    StartCoroutine(LaunchUp());

                    float missileDistance = Vector3.Distance(transform.position, target.transform.position);
                    float playerDistance = Vector3.Distance(player.transform.position, target.transform.position);
                    if (missileDistance > 1000)
                    {
                        transform.position += transform.forward * Speed * Time.deltaTime;
                        StartCoroutine(LaunchForward());
                    }
                    else if (missileDistance > 500 && missileDistance < 1000)
                    {
                        transform.position += transform.forward * Speed / 2 * Time.deltaTime;
                        StartCoroutine(LaunchForward());
                    }
                    else if (missileDistance < 400)
                    {
                        // Example: with the player 600 from the target and the missile 300 away,
                        // closeOk is true, so the missile moves at a third of Speed and snaps to
                        // face the target.
                        if (closeOk)
                        {
                            StartCoroutine(LaunchForward());
                            transform.position += transform.forward * Speed / 3 * Time.deltaTime;
                            transform.LookAt(target.transform.position);
                        }
                    }
                    else if (missileDistance < 200 && closeOk)
                    {
                        StartCoroutine(LaunchForward());
                        transform.position += transform.forward * Speed / 3 * Time.deltaTime;
                        transform.LookAt(target.transform.position);
                    }
                }

                

            // Starts a HelfireFly coroutine every frame while justFired is set; each makes the
            // collider solid 0.15 s later.
            if (Create_missile.justFired == true)
            {
                    StartCoroutine(HelfireFly());
            }
        }

        }

        /// <summary>
        /// Runs as a coroutine: justFired is cleared on impact, before the 0.11 s delay that ends
        /// with the missile's destruction.
        /// </summary>
        public IEnumerator OnCollisionEnter(Collision collision)
        {
            Instantiate(explosionPrefab, transform.position, transform.rotation);
            Create_missile.justFired = false;

            yield return new WaitForSeconds(0.11f);

            Destroy(gameObject);

            yield return null;
        }

        public IEnumerator HelfireFly()
        {
            yield return new WaitForSeconds(0.15f);
            GetComponent<Collider>().isTrigger = false;

            yield return null;
        }
    }
}
