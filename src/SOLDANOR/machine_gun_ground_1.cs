/*
 * Ground gun with its own trigger range. A Friendly-tagged collider entering sets inRadius, and
 * Update then aims at the nearest Friendly object and fires. Burst timing follows the same
 * Delay/FireAgain pattern as machine_gun_3, but fired belongs to each instance and the rest lasts
 * 3 seconds.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR {
	public class machine_gun_ground_1 : MonoBehaviour {
		public Transform rocketPrefab;
		public Transform machine_gun_effect;
		public int savedTime;
		public static Transform rocket_target;
		public bool inRadius;

		private float nextFire;
		public GameObject player;
		public GameObject closest;
		public float damp=3;
		public float fireRate=0.1f;

		public bool fired;

		public int curtarget;

		// Use this for initialization
		public void Awake(){
			damp = 3;
			fired = false;
		}

		/// <summary>
		/// Squared distances order targets the same way as real distances, without square roots;
		/// for example, 25 against 9 picks the second target. closest is a field that is never
		/// reset, so with no Friendly objects the method returns the previous pick.
		/// </summary>
		public GameObject FindClosestEnemy() {
			GameObject[] gos = GameObject.FindGameObjectsWithTag("Friendly");

			float distance = Mathf.Infinity;
			Vector3 position = transform.position;
			foreach (GameObject go in gos) {
				Vector3 diff = go.transform.position - position;
				float curDistance = diff.sqrMagnitude;
				if (curDistance < distance) {
					closest = go;
					distance = curDistance;
				}
			}
			return closest;
		}

		// Update is called once per frame
		public void Update () {
			if(inRadius==true){
				FindClosestEnemy();
				player=closest;

			}
			if(inRadius==false){
				player=null;
			}
			if(!helicopter_script.crashedHelicopter){
				damp = 0.3f;

				if(player!=null){
					rocket_target = player.transform;

				}
				else if(player==null){
					// With no target the range flag is dropped, so firing waits for the next
					// trigger entry.
					inRadius=false;
				}
				if(rocket_target != null && inRadius==true) {
					transform.LookAt(player.transform.position);
					Shoot();
				}
			}
		}

		public void OnTriggerEnter(Collider other){
			if(other.gameObject.tag=="Friendly"){
				inRadius=true;
			}
		}

		public void OnTriggerExit(Collider other){
			// Only the current target leaving ends the range; other Friendly objects leaving do
			// not.
			if(other.gameObject == player){
				inRadius = false;
			}
		}


		public IEnumerator Delay(){
			yield return new WaitForSeconds(1);
			fired = true;
			yield return null;
		}
		
		public IEnumerator FireAgain(){
			yield return StartCoroutine (Delay ());
			yield return new WaitForSeconds(3);
			if(fired){
				GetComponent<AudioSource>().Stop();
				fired = false;
			}
		}

		public void Shoot(){
			if(fired == false){
				if (Time.time > nextFire) {
					GetComponent<AudioSource>().Play();
					nextFire = Time.time + fireRate;
					
					// The offset uses world axes, not the gun's facing: a gun at (10, 0, 5) spawns
					// bullets at (10, 1, 8).
					Vector3 pos=new Vector3(transform.position.x, transform.position.y+1, transform.position.z+3);
					Transform rocketInstance = Instantiate(rocketPrefab, pos , transform.rotation);
					rocketInstance.GetComponent<Rigidbody>().AddForce(transform.forward * 4000);
					Instantiate(machine_gun_effect, pos , transform.rotation);
				}
				StartCoroutine (Delay ());
				StartCoroutine(FireAgain ());
			}
		}
	}
}
