/*
 * A short-range homing missile that steers the same way as rocket_destroy. It picks its target
 * from raketomet_rotation_short first, then raketomet_rotation_short_2, and otherwise keeps the
 * player_Helicopter found on wake. Collisions and rotor trigger hits spawn the explosion prefab at
 * the missile's pose before removing it. A rotor hit also zeroes Rotor_Destruction_Script.health
 * and switches off Hover.hoverIsOn. Timeout, collision and rotor hits all clear
 * incoming_missile.showNote.
 */
using UnityEngine;
using System.Collections;
namespace SOLDANOR
{
    public class rocket_destroy_short : MonoBehaviour
    {
        public bool detachChildren = false;
        public Transform target;
        public float Speed;
        public float Turn;
        public float timeOut = 10.0f;
        public GameObject incomingPrefab;
        public GameObject explosion;

        // Use this for initialization
        public void Awake()
        {

            Invoke("DestroyNow", timeOut);

            Instantiate(incomingPrefab);
            // This is the fallback target, kept when neither launcher has stored one.
            target = GameObject.Find("player_Helicopter").transform;

        }

        // Update is called once per frame
        public void Update()
        {

            // When both launchers have a target, the first one wins.
            if (raketomet_rotation_short.rocket_target != null)
            {
                target = raketomet_rotation_short.rocket_target.transform;

            }
            else if (raketomet_rotation_short_2.rocket_target != null)
            {
                target = raketomet_rotation_short_2.rocket_target.transform;

            }


            // Turn * deltaTime, clamped to 1, is the fraction of the remaining angle closed per
            // frame.
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target.transform.position - transform.position), Turn * Time.deltaTime);

            transform.position += transform.forward * Speed * Time.deltaTime;

            if (helicopter_script.crashedHelicopter == true)
            {

                helicopter_script.rotor_Velocity = 0;
                // While the crash flag stays set, each frame forces rotor speed and rotor health
                // to zero.
                Rotor_Destruction_Script.health = 0;
            }



        }

        public IEnumerator Fly()
        {
            yield return new WaitForSeconds(.25f);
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
            // The explosion is spawned before Destroy so it can use the missile's last position
            // and rotation.
            Instantiate(explosion, transform.position, transform.rotation);

            Destroy(gameObject);
        }

        public void OnTriggerEnter(Collider other)
        {

            // Only these three exact names count as rotor hits; any other trigger is ignored.
            if (other.gameObject.name == "Collider" || other.gameObject.name == "rotor_down" || other.gameObject.name == "main_Rotor")
            {
                incoming_missile.showNote = false;
                Rotor_Destruction_Script.health = 0;
                Hover.hoverIsOn = false;
                Instantiate(explosion, transform.position, transform.rotation);
                Destroy(gameObject);
            }
        }

        public IEnumerator Delay()
        {

            // This path spawns no explosion and leaves showNote unchanged.
            yield return new WaitForSeconds(0.35f);


            Destroy(gameObject);
            yield return null;
        }
    }
}
