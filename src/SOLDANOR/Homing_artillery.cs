/*
 * Steers a fired missile toward the target chosen by target_helfires and moves it forward each
 * frame, adding extra forward steps that depend on the missile's distance to the target. Update
 * starts a new LaunchUp coroutine every frame, and in most distance bands a new LaunchForward
 * coroutine as well, so several run at once and each applies its own turn or step. target,
 * vzdalenost and cas are static, so all missiles share them. On contact the missile spawns an
 * explosion, clears Create_missile_artillery.justFired and destroys itself.
 */
using System;
using System.Collections;
using UnityEngine;

namespace SOLDANOR
{
	public class Homing_artillery : MonoBehaviour
	{
		public void Start()
		{
			player = GameObject.Find("player_Helicopter");
		}

		public void HellfireAttack()
		{
			if (target != null)
			{
				transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target.position - transform.position), Turn * Time.deltaTime);
			}
		}

		public IEnumerator LaunchForward()
		{
			yield return new WaitForSeconds(1f);
			HellfireAttack();
		}

		public IEnumerator LaunchUp()
		{
			// closeOk depends on the player's distance to the target, not the missile's. With the
			// player 600 units away it becomes true, and after half a second the missile moves
			// along forward plus half of up.
			float missileDistance = Vector3.Distance(transform.position, target.position);
			float playerDistance = Vector3.Distance(player.transform.position, target.position);
			if (playerDistance > 400f)
			{
				closeOk = true;
				transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target.position - transform.position), Turn * Time.deltaTime);
				yield return new WaitForSeconds(0.5f);
				transform.position += (transform.forward + transform.up / 2f) * Speed * Time.deltaTime;
			}
			else
			{
				closeOk = false;
				transform.position += transform.forward * Speed * Time.deltaTime;
				transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target.position - transform.position), Turn * Time.deltaTime);
			}
		}

		public void Update()
		{
			if (target_helfires.mytargets.Length > 0)
			{
				if (target_helfires.targetPos != null)
				{
					target = target_helfires.targetPos.transform;
					transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target.position - transform.position), Turn * Time.deltaTime);
					transform.position += transform.forward * Speed * Time.deltaTime;
					StartCoroutine(LaunchUp());
					float missileDistance = Vector3.Distance(transform.position, target.position);
					float playerDistance = Vector3.Distance(player.transform.position, target.position);
					// Extra step by band, for Speed 100: above 1000 units it adds 50 per second,
					// between 500 and 1000 it adds 33.3, and below 400 it adds 25 only when
					// closeOk is set. At exactly 1000, or from 400 to 500, only the base step
					// applies.
					if (missileDistance > 1000f)
					{
						transform.position += transform.forward * Speed / 2f * Time.deltaTime;
						StartCoroutine(LaunchForward());
					}
					else if (missileDistance > 500f && missileDistance < 1000f)
					{
						transform.position += transform.forward * Speed / 3f * Time.deltaTime;
						StartCoroutine(LaunchForward());
					}
					else if (missileDistance < 400f)
					{
						if (closeOk)
						{
							StartCoroutine(LaunchForward());
							transform.position += transform.forward * Speed / 4f * Time.deltaTime;
							transform.LookAt(target.position);
						}
					}
					else if (missileDistance < 200f && closeOk)
					{
						StartCoroutine(LaunchForward());
						transform.position += transform.forward * Speed / 5f * Time.deltaTime;
						transform.LookAt(target.position);
					}
				}
				if (target_helfires.targetPos != null)
				{
					vzdalenost = Vector3.Distance(transform.position, target_helfires.targetPos.transform.position);
					Timer += Time.deltaTime;
					// cas estimates the seconds needed to reach the target at Speed: 800 units at
					// Speed 200 gives 4.
					cas = vzdalenost / Speed;
				}
				if (Create_missile_artillery.justFired)
				{
					StartCoroutine(HelfireFly());
				}
			}
		}

		public IEnumerator OnCollisionEnter(Collision collision)
		{
			Instantiate(explosionPrefab, transform.position, transform.rotation);
			Create_missile_artillery.justFired = false;
			yield return new WaitForSeconds(0.11f);
			Destroy(gameObject);
			yield return null;
		}

		public IEnumerator HelfireFly()
		{
			yield return new WaitForSeconds(0.15f);
			// Once the collider is no longer a trigger it collides physically, which lets
			// OnCollisionEnter fire.
			GetComponent<Collider>().isTrigger = false;
			yield return null;
		}

		public float Speed;

		public float Turn;

		public GameObject explosionPrefab;

		public static Transform target;

		public GameObject player;

		private bool closeOk;

		public static float vzdalenost;

		public static float rychlost;

		public static float cas;

		public float Timer;
	}
}
