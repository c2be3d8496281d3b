/*
 * Steers a homing missile each frame toward the object stored in raketomet_rotation.rocket_target,
 * turning at rate Turn and moving forward at Speed. On wake it spawns incomingPrefab once and
 * schedules DestroyNow after timeOut seconds. Timeout, any collision, or a trigger hit on the two
 * named helicopter objects clears the shared incoming_missile.showNote flag and removes the
 * missile. Each frame it also reads the static crash flags on Apache_2_collider and
 * helicopter_script.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{
    public class rocket_destroy : MonoBehaviour
    {
        public bool detachChildren = false;
        public Transform target;
        public float Speed;
        public float Turn;
        public float timeOut = 10.0f;
        public GameObject incomingPrefab;


        // Use this for initialization
        public void Awake()
        {

            // The method is named by string, so renaming DestroyNow silently stops the timeout.
            Invoke("DestroyNow", timeOut);

            Instantiate(incomingPrefab);

        }

        // Update is called once per frame
        public void Update()
        {

            // Re-read every frame, so the missile follows whatever object the launcher currently
            // stores.
            target = raketomet_rotation.rocket_target.transform;

            // Slerp takes Turn * deltaTime of the remaining angle, clamped to 1; for example, Turn
            // 2 at 60 fps turns about 3% per frame, so turning stays gradual at any frame rate.
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target.transform.position - transform.position), Turn * Time.deltaTime);

            // Moving along the current facing makes the path curve while the rotation converges on
            // the target.
            transform.position += transform.forward * Speed * Time.deltaTime;

            if (Apache_2_collider.ApacheHit == true)
            {
                Destroy(gameObject);
            }

            if (helicopter_script.crashedHelicopter == true)
            {

                // This runs on every frame while the crash flag stays set, holding the rotor speed
                // at zero.
                helicopter_script.rotor_Velocity = 0;
            }



        }

        public IEnumerator Fly()
        {
            yield return new WaitForSeconds(.25f);
            // After 0.25 s the collider stops being a trigger, so hits then reach
            // OnCollisionEnter.
            GetComponent<Collider>().isTrigger = false;

            yield return null;
        }

        public void DestroyNow()
        {

            if (gameObject != null)
            {

                if (detachChildren == true)
                {

                    transform.DetachChildren();
                }

                incoming_missile.showNote = false;

                Destroy(gameObject);
            }
        }

        public void OnCollisionEnter()
        {
            incoming_missile.showNote = false;

            Destroy(gameObject);
        }

        public void OnTriggerEnter(Collider other)
        {

            // Matching is by exact object name; other triggers leave the missile flying.
            if (other.gameObject.name == "Apache_2" || other.gameObject.name == "player_Helicopter")
            {
                incoming_missile.showNote = false;
                Destroy(gameObject);
            }
        }

        public IEnumerator Delay()
        {

            // This path removes the missile after 0.35 s without clearing showNote.
            yield return new WaitForSeconds(0.35f);


            Destroy(gameObject);
            yield return null;
        }
    }
}
