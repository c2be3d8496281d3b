/*
 * Enemy gun that aims at the player and fires bullets from the object named spawnPoint_3. It fires
 * only while machine_gun_radius_3 reports the player in range and the helicopter has not crashed.
 * The static fired flag, shared by every instance, ends each burst, and FireAgain clears it.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR {
	public class machine_gun_3 : MonoBehaviour {
		public Transform rocketPrefab;
		public Transform machine_gun_effect;
		public int savedTime;
		public static Transform rocket_target;
		public GameObject[] mytargets;
		
		private float nextFire;

		public GameObject player;
		public GameObject enemy;

		public float damp=3;
		public float fireRate=0.1f;

		public static bool fired=false;

		public int curtarget;

		// Use this for initialization
		public void Awake(){
			mytargets = GameObject.FindGameObjectsWithTag("Player");
			damp = 3;
			fired = false;
		}


		// Update is called once per frame
		public void Update () {
			if(machine_gun_radius_3.inRadius && !helicopter_script.crashedHelicopter){
				damp = 0.3f;

				if(player!=null){
					rocket_target = player.transform;
				}

				if(rocket_target != null) {
					transform.LookAt(player.transform.position);
					Shoot();
				}
			}
		}

		public IEnumerator Delay(){
			yield return new WaitForSeconds(1);
			fired = true;
			yield return null;
		}

		public IEnumerator FireAgain(){
			yield return StartCoroutine (Delay ());
			yield return new WaitForSeconds(4);
			if(fired){
				GetComponent<AudioSource>().Stop();
				fired = false;
			}
		}

		public void Shoot(){
			if(fired == false){
				// With fireRate 0.1, at most one shot leaves per 0.1 seconds of Time.time.
				if (Time.time > nextFire) {
					GetComponent<AudioSource>().Play();
					nextFire = Time.time + fireRate;
					Transform rocketInstance = Instantiate(rocketPrefab,GameObject.Find("spawnPoint_3").transform.position , transform.rotation);
					rocketInstance.GetComponent<Rigidbody>().AddForce(transform.forward * 20000);
					Instantiate(machine_gun_effect, GameObject.Find("spawnPoint_3").transform.position, GameObject.Find("spawnPoint_3").transform.rotation);
				}
				// Example, with a burst starting at t=0: Delay sets fired at t≈1, which halts
				// Shoot. The FireAgain started at t=0 waits for its own Delay (until t≈1) plus 4
				// seconds, then stops the sound and clears fired at t≈5.
				StartCoroutine (Delay ());
				StartCoroutine(FireAgain ());
			}
		}
	}
}
