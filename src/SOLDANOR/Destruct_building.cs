/*
 * Applies the same hit-point scheme to buildings: projectiles and the player helicopter, matched
 * by name, subtract health in OnCollisionEnter, and at zero the explosion and wreck prefabs spawn.
 * A hard helicopter contact always destroys the building. Other kills instead hide it when it
 * carries a Rigidbody at that moment, making its collider a trigger and raising
 * Prefab_destroy.movable. Start loads the building counters from PlayerPrefs. The static fields
 * are separate from Destruct's, though respawnTime holds the same default.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{
	public class Destruct_building : MonoBehaviour {
		
		public GameObject explosion_Prefab;
		public GameObject vrak_Prefab;
		
		public static bool getHit = false;
		public static int destroyed;
		public static bool show_achiev = false;
		/// <summary>
		/// Seconds Respawn waits; Prefab_destroy reads Destruct's copy, not this one.
		/// </summary>
		static public int respawnTime = 240;

		public GameObject achievement_audio;
		
		private bool chopperHit;
		
		public int health = 20;

		public static bool hellfire_done = false;
		public static bool rocket_done = false;
		
		// Use this for initialization
		public void Start () {
			
			// Found by name, so it stays null when no object is called _Achievements.
			achievement_audio = GameObject.Find("_Achievements");
			
			destroyed = PlayerPrefs.GetInt("destroyed_buildings");
			
			if(PlayerPrefs.GetInt("building_Hit") == 0)
			{
				chopperHit = false;
			}
			else
			{
				chopperHit = true;
			}
		}
		
		
		/// <summary>
		/// After respawnTime, shows the renderer and makes the collider solid again.
		/// </summary>
		public IEnumerator Respawn()
		{
			yield return new WaitForSeconds(respawnTime);
			transform.GetComponent<Renderer>().enabled = true;
			transform.GetComponent<Collider>().isTrigger = false; 
			yield return null;
		}
		
		
		public void OnCollisionEnter(Collision other)
		{
			if(other.gameObject.name == "player_Helicopter")
			{
				// Buildings need a contact faster than 15, against 8 for vehicles, before the
				// helicopter flattens them.
				if(other.relativeVelocity.magnitude > 15)
				{
					if(!chopperHit)
					{
					}
					// Zeroes health, so one such contact always ends with Destroy.
					health -= health;
					if(health <= 0)
					{
						target_helfires.tempLocked = true;
						target_helfires.locked = false;
						Instantiate(explosion_Prefab, transform.position, transform.rotation);
						Instantiate(vrak_Prefab, transform.position, transform.rotation);
						
						Destroy(gameObject);
					}
				}
			}
			
			if(other.gameObject.name == "machine_gun_bullet(Clone)" || other.gameObject.name == "machine_gun_bullet" || other.gameObject.name == "machine_gun_bullet_UH60(Clone)" || other.gameObject.name == "machine_gun_bullet_UH60")
			{
				// One point per machine gun round, so 20 rounds bring a fresh building down.
				health--;
				
				if(health <= 0)
				{
					target_helfires.tempLocked = true;
					target_helfires.locked = false;
					Instantiate(explosion_Prefab, transform.position, transform.rotation);
					Instantiate(vrak_Prefab, transform.position, transform.rotation);
					// Checked at the moment of the kill, not cached in a field as Destruct does.
					if(gameObject.GetComponent<Rigidbody>() != null)
					{
						GetComponent<Renderer>().enabled = false;
						GetComponent<Collider>().isTrigger = true; 
						
						Prefab_destroy.movable = true;
					}
					else
					{
						Destroy(gameObject);
					}
				}
			}
			
			if(other.gameObject.name == "missile(Clone)" || other.gameObject.name == "missile" )
			{
				// A missile hit zeroes health regardless of what was left.
				health -= health;
				
				if(health <= 0)
				{
					target_helfires.tempLocked = true;
					target_helfires.locked = false;
					Instantiate(explosion_Prefab, transform.position, transform.rotation);
					Instantiate(vrak_Prefab, transform.position, transform.rotation);
					if(gameObject.GetComponent<Rigidbody>() != null)
					{
						GetComponent<Renderer>().enabled = false;
						GetComponent<Collider>().isTrigger = true; 
						
						Prefab_destroy.movable = true;
					}
					else
					{
						Destroy(gameObject);
					}
				}
			}
			
			if(other.gameObject.name == "missile_artillery(Clone)" || other.gameObject.name == "missile_artillery")
			{
				health -= health;
				
				if(health <= 0)
				{
					target_helfires.tempLocked = true;
					target_helfires.locked = false;
					Instantiate(explosion_Prefab, transform.position, transform.rotation);
					Instantiate(vrak_Prefab, transform.position, transform.rotation);
					if(gameObject.GetComponent<Rigidbody>() != null)
					{
						GetComponent<Renderer>().enabled = false;
						GetComponent<Collider>().isTrigger = true; 
						
						Prefab_destroy.movable = true;
					}
					else
					{
						Destroy(gameObject);
					}
				}
			}
			
			if(other.gameObject.name == "hydra(Clone)" || other.gameObject.name == "hydra")
			{
				// Five per hydra: 20, 15, 10, 5, 0, so four rockets.
				health -= 5;
				
				if(health <= 0)
				{
					target_helfires.tempLocked = true;
					target_helfires.locked = false;
					Instantiate(explosion_Prefab, transform.position, transform.rotation);
					Instantiate(vrak_Prefab, transform.position, transform.rotation);
					if(gameObject.GetComponent<Rigidbody>() != null)
					{
						GetComponent<Renderer>().enabled = false;
						GetComponent<Collider>().isTrigger = true; 
						
						Prefab_destroy.movable = true;
					}
					else
					{
						Destroy(gameObject);
					}
				}
			}
		}
	}
}
