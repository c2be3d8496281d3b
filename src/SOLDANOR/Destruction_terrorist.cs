/*
 * Drives a soldier's death through its Animator. Awake sets the starting pose from the inspector
 * flags. A listed projectile, any collision faster than 1, shrapnel entering its trigger or a
 * sniper hit each clears the movement bools, sets die and releases the helicopter lock. Update
 * holds a standing soldier's rotation and sets the static hitTime that Destruct also waits on.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{
	public class Destruction_terrorist : MonoBehaviour {
		public Vector3 position;
		public Animator anim;
		public Collider coll;
		public static bool getHit = false;
		public static bool changeState;
		/// <summary>
		/// Round flight time: hit distance over 805, so a hit 402.5 units away gives 0.5 seconds.
		/// </summary>
		public static float hitTime;
		
		private float rotY;
		
		public GameObject bodyCollider;
		private bool destroyed;
		
		public bool lezici;
		public bool klecici_fire;
		public bool klecici;
		public bool stojici_fire;
		
		public bool walk;
		public static bool walking;

		// Use this for initialization
		public void Awake()
		{
			getHit = false;
			
			anim = GetComponent<Animator>();
			
			if(!walk)
			{
				// Stores the quaternion's y component, not an angle in degrees; Update writes it
				// back every frame.
				rotY = transform.rotation.y;
			}
			
			changeState = false;
			destroyed = false;
			
			if(lezici)
			{
				anim.SetBool("down",true);
			}
			
			if(klecici_fire)
			{
				anim.SetBool("kleknout_fire" , true);
			}
			if(stojici_fire)
			{
				anim.SetBool("stojici_fire" , true);
			}
			
			if(walk)
			{
				anim.SetBool("walk" , true);
			}
		}
		public void OnCollisionEnter(Collision collision)
		{
			if(collision.gameObject.tag == "Bullet" || collision.gameObject.name == "AS_Bullet(Clone)" || collision.gameObject.name == "machine_gun_bullet(Clone)" || collision.gameObject.name == "machine_gun_bullet" || collision.gameObject.name == "machine_gun_bullet_UH60(Clone)" || collision.gameObject.name == "machine_gun_bullet_UH60" || collision.gameObject.name == "missile(Clone)" || collision.gameObject.name == "missile" || collision.gameObject.name == "missile_artillery(Clone)" || collision.gameObject.name == "missile_artillery")
			{
				target_helfires.tempLocked = true;
				target_helfires.locked = false;
				
				anim.SetBool("down",false);
				anim.SetBool("walk" , false);
				anim.SetBool("run" , false);
				anim.SetBool("die" , true);
			}

			// Applies to any object, projectile or not, striking faster than 1.
			if(collision.relativeVelocity.magnitude > 1)
			{
				target_helfires.tempLocked = true;
				target_helfires.locked = false;
				
				anim.SetBool("down",false);
				anim.SetBool("walk" , false);
				anim.SetBool("run" , false);
				anim.SetBool("die" , true);
			}
		}
		
		public void OnTriggerEnter(Collider other)
		{
			if(other.gameObject.name == "srapnel" || other.gameObject.name == "srapnel(Clone)")
			{
				target_helfires.tempLocked = true;
				target_helfires.locked = false;
				
				anim.SetBool("down",false);
				anim.SetBool("walk" , false);
				anim.SetBool("run" , false);
				anim.SetBool("die" , true);
			}
		}
		
		// Update is called once per frame
		public void Update()
		{	
			if(!walk)
			{
				Quaternion rotation = transform.rotation;
				rotation.y = rotY;
				
				transform.rotation = rotation;
			}
			// Every soldier writes the same value from the one shared hit, so which one runs last
			// doesn't matter.
			hitTime = Sniper_gun.hit.distance/805;
			// Only the soldier whose collider the sniper's ray hit takes the shot.
			if(Sniper_gun.shoot && Sniper_gun.hit.collider == coll)
			{
				StartCoroutine(Bullet_impact());
			}
		}
		
		public IEnumerator Bullet_impact()
		{	
			// Taking the shot ends it, so Update starts this once a shot.
			Sniper_gun.shoot = false;
			yield return new WaitForSeconds(hitTime);
			// After the delay the hit is checked again, since a later shot may have moved it;
			// destroyed stops a second death run.
			if (Sniper_gun.hit.collider != null && Sniper_gun.hit.collider == coll && !destroyed)
			{
				target_helfires.tempLocked = true;
				target_helfires.locked = false;
				
				anim.SetBool("down",false);
				anim.SetBool("walk" , false);
				anim.SetBool("run" , false);
				anim.SetBool("die" , true);
				// With the collider off, later rays pass through the body.
				coll.enabled = false;
				if(!walk)
				{
					Destroy(GetComponent<Rigidbody>());
				}
				else
				{
					// Walkers are moved by a tween, which is stopped before the Rigidbody goes.
					iTween.Stop(gameObject);
					Destroy(GetComponent<Rigidbody>());
				}
				
				destroyed = true;
			}
		}
	}
}
