/*
 * Keeps hit points for a target and turns hits into destruction. OnCollisionEnter subtracts damage
 * according to the name or tag of whatever struck it. At zero health it spawns the explosion and
 * wreck prefabs, then either destroys the object or, when rig is set and tank_mission is not,
 * hides it, makes its collider a trigger and raises Prefab_destroy.movable. Sniper shots take
 * another path: Update matches the static Sniper_gun hit against this collider and starts
 * Bullet_impact, which waits Destruction_terrorist.hitTime before the kill. The next Update
 * notices a hidden target and starts Respawn.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{	
	public class Destruct : MonoBehaviour 
	{
		public GameObject explosion_Prefab;
		public GameObject vrak_Prefab;
		
		/// <summary>
		/// Shared by every Destruct: Update sets it when a rig target reaches zero health, and all
		/// instances then stop their tweens in missions 2, 8 and 11. Only Awake clears it.
		/// </summary>
		public static bool getHit = false;
		public static int destroyed;
		public static bool show_achiev = false;
		/// <summary>
		/// Seconds a hidden target stays down; Prefab_destroy waits the same time.
		/// </summary>
		static public int respawnTime = 240;

		public GameObject achievement_audio;
		
		private bool chopperHit;
		
		/// <summary>
		/// Damage per hit in the handlers below is 4 for enemy bullets, 5 for a hydra, 1 for plain
		/// and machine gun bullets, and all of it for missiles or a hard helicopter contact. So 20
		/// means five enemy bullets or four hydras.
		/// </summary>
		public int health = 20;

		public static bool hellfire_done = false;
		public static bool rocket_done = false;

		public bool rig;
		private bool killed;
		
		public bool tank_mission;
		
		public bool test_destroy;
		
		public void Awake()
		{
			achievement_audio = GameObject.Find("_Achievements");
			
			destroyed = PlayerPrefs.GetInt("destroyed_vehicles");
			
			if(PlayerPrefs.GetInt("chopper_Hit") == 0)
			{
				chopperHit = false;
			}
			else
			{
				chopperHit = true;
			}
			
			getHit = false;
			
			// rig needs a Rigidbody and a scene other than mission8 or mission11; it picks hiding
			// over destruction and lets Update respawn the target.
			if(gameObject.GetComponent<Rigidbody>() != null)
			{
				if(Application.loadedLevelName != "mission8" && Application.loadedLevelName != "mission11")
				{
					rig = true;
				}
				else
				{
					rig = false;
				}
			}
			else
			{
				rig = false;
			}
		}
		
		
		/// <summary>
		/// In mission 2 it ends at once, so a hidden target stays hidden; otherwise, after
		/// respawnTime, it shows the renderer and makes the collider solid again.
		/// </summary>
		public IEnumerator Respawn()
		{
			if(target_waypoint.missionNr == 2) //mission_2 - grain elevator
			{
				
			}
			else
			{
				yield return new WaitForSeconds(respawnTime);
				transform.GetComponent<Renderer>().enabled = true;
				transform.GetComponent<Collider>().isTrigger = false; 
				yield return null;
			}
		}
		
		public void Update()
		{	
			// A hidden rig target keeps health at or below zero, so the next frame lands here.
			// Setting health to 3 makes the test false again, so Respawn starts once per kill and
			// the target returns needing three single-point hits.
			if(rig && health <= 0)
			{
				getHit = true;
				StartCoroutine(Respawn());
				health = 3;
			}
			
			if(target_waypoint.missionNr == 2 || target_waypoint.missionNr == 8) //mission_2 - grain elevator
			{
				if(getHit)
				{
					iTween.Stop(gameObject);
				}
			}
			else if(target_waypoint.missionNr == 11 && getHit)
			{
				// Mission 11 moves the parent, so the parent's tween is stopped; the object must
				// have a parent.
				iTween.Stop(transform.parent.gameObject);
			}
			
			// Only the Destruct whose collider the sniper's ray hit takes the shot.
			if(Sniper_gun.shoot && Sniper_gun.hit.collider == GetComponent<Collider>())
			{
				StartCoroutine(Bullet_impact());
			}
		}
		
		/// <summary>
		/// Enemy bullets deal 4 through here, and a kill here always destroys, never hides.
		/// </summary>
		public void TakeDamage(int Damage)
		{
			health -= Damage;
			
			if(health <= 0)
			{
				Instantiate(explosion_Prefab, transform.position, transform.rotation);
				Instantiate(vrak_Prefab, transform.position, transform.rotation);
				Destroy(gameObject);
			}
		}
		
		public void OnCollisionEnter(Collision other)
		{
			if(other.gameObject.name == "enemy_bullet(Clone)")
			{
				TakeDamage(4);
			}
			
			if(other.gameObject.name == "player_Helicopter")
			{
				if(other.relativeVelocity.magnitude > 8)
				{
					if(!chopperHit)
					{
					}
					// Subtracting health from itself zeroes it, so a contact faster than 8 kills
					// in one hit whatever health was left.
					health -= health;
					if(health <= 0)
					{
						// Frees the helicopter's target lock; every kill below does the same
						// except plain bullets.
						target_helfires.tempLocked = true;
						target_helfires.locked = false;
						Instantiate(explosion_Prefab, transform.position, transform.rotation);
						Instantiate(vrak_Prefab, transform.position, transform.rotation);
						if(rig && !tank_mission)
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
			
			
			// Plain and tagged bullets take one point and always destroy the object at zero.
			if(other.gameObject.name == "AS_Bullet(Clone)" || other.gameObject.tag == "Bullet")
			{
				health--;
				
				if(health <= 0)
				{
					Instantiate(explosion_Prefab, transform.position, transform.rotation);
					Instantiate(vrak_Prefab, transform.position, transform.rotation);
					Destroy(gameObject);
				}
			}
			
			if(other.gameObject.name == "machine_gun_bullet(Clone)" || other.gameObject.name == "machine_gun_bullet" || other.gameObject.name == "machine_gun_bullet_UH60(Clone)" || other.gameObject.name == "machine_gun_bullet_UH60")
			{
				health--;
				
				if(health <= 0)
				{
					target_helfires.tempLocked = true;
					target_helfires.locked = false;
					Instantiate(explosion_Prefab, transform.position, transform.rotation);
					Instantiate(vrak_Prefab, transform.position, transform.rotation);
					if(rig && !tank_mission)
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
				health -= health;
				
				if(health <= 0)
				{
					target_helfires.tempLocked = true;
					target_helfires.locked = false;
					Instantiate(explosion_Prefab, transform.position, transform.rotation);
					Instantiate(vrak_Prefab, transform.position, transform.rotation);
					if(rig && !tank_mission)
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
					if(rig && !tank_mission)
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
				health -= 5;
				
				if(health <= 0)
				{
					target_helfires.tempLocked = true;
					target_helfires.locked = false;
					Instantiate(explosion_Prefab, transform.position, transform.rotation);
					Instantiate(vrak_Prefab, transform.position, transform.rotation);
					if(rig && !tank_mission)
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
		
		/// <summary>
		/// Health drops at once, but the kill waits for the round's flight time and then rechecks
		/// the static hit, since a later shot may have moved it. killed blocks a second explosion
		/// from an overlapping coroutine.
		/// </summary>
		public IEnumerator Bullet_impact()
		{	
			// Taking the shot ends it, so Update starts this once a shot.
			Sniper_gun.shoot = false;
			health--;
			if(health <= 0)
			{
				yield return new WaitForSeconds(Destruction_terrorist.hitTime);
				if (Sniper_gun.hit.collider != null && Sniper_gun.hit.collider == gameObject.GetComponent<Collider>() && !killed)
				{
					// The wreck sits half a unit lower than the vehicle.
					float y = transform.position.y - 0.5f;
					Vector3 wreckPos = new Vector3(transform.position.x,y,transform.position.z);
					Instantiate(explosion_Prefab, transform.position, transform.rotation);
					Instantiate(vrak_Prefab,wreckPos , transform.rotation);
					Destroy(gameObject);
					killed = true;
				}
			}
		}
	}
}
