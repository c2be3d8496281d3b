/*
 * Fires the gun while GUI_gun.shooting is set. Once per weapon_Fire_Delay it spawns a bullet at a
 * spawn point chosen by view (FLIR, cockpit or exterior), pushes it forward, plays the sound and
 * takes two rounds off the static ammo count, which Awake sets by vehicle.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class apache_gun : MonoBehaviour {
	    public static int bullet_amount;
		public static int defaultBullet_amount;
		private float weapon_Fire_Timer;
		public float fireRate = 0.1f;
		public float weapon_Fire_Delay = 1f;
	    private float nextFire;
	    
		private Transform bullet;
		public Transform bulletPrefab;
		public Transform machine_gun_effect;
		
		public GameObject minigun;
		public GameObject minigunCockpit;
		public int savedTime;

		public void Awake()
		{
			// 1200 rounds by default and 450 when the saved vehicle is tiger; defaultBullet_amount
			// keeps the starting value.
			bullet_amount = 1200;
			minigun = GameObject.Find("Flir_camera");
			minigunCockpit = GameObject.Find("Cockpit_camera");
			if(PlayerPrefs.GetString("vehicle") == "tiger")
			{
				bullet_amount = 450;
			}
			defaultBullet_amount = bullet_amount;
		}

		public void Update () 
		{
			// With the default 1 s delay, 1200 rounds last 600 shots of continuous fire, about ten
			// minutes.
			if(GUI_gun.shooting == true && weapon_Fire_Timer >= weapon_Fire_Delay && bullet_amount > 0)
			{			
				if(Flir_script.inFlir)
				{
					if(minigun.active == true)
					{
						bullet = Instantiate(bulletPrefab, GameObject.Find("spawnPoint").transform.position, minigun.transform.rotation);
						// The force uses this object's forward vector, while the spawn rotation
						// comes from the FLIR camera.
						bullet.GetComponent<Rigidbody>().AddForce(transform.forward * 1000f); //rychlost strely
					}
				}
				else if(Flir_script.inCockpit)
				{
					if(minigunCockpit.active == true)
					{
						bullet = Instantiate(bulletPrefab, GameObject.Find("spawnPoint_Cockpit").transform.position, minigunCockpit.transform.rotation);
						bullet.GetComponent<Rigidbody>().AddForce(transform.forward * 1000f); //rychlost strely
					}
				}
				else
				{
					if(GameObject.Find("spawnPointOutFlir") != null)
					{
						// The exterior view also takes its bullet rotation from the FLIR camera
						// and adds a muzzle effect at the exterior spawn point.
						bullet = Instantiate(bulletPrefab, GameObject.Find("spawnPointOutFlir").transform.position, minigun.transform.rotation);
						bullet.GetComponent<Rigidbody>().AddForce(transform.forward * 1000f); //rychlost strely
						Instantiate(machine_gun_effect, GameObject.Find("spawnPointOutFlir").transform.position, GameObject.Find("spawnPointOutFlir").transform.rotation);
					}
				}

				// The timer, sound and ammo are updated even when no bullet spawned because the
				// camera for the current view was inactive.
				weapon_Fire_Timer = 0f;
				
				GetComponent<AudioSource>().Play();
				bullet_amount-=2;
				weapon_Fire_Timer = 0f;
			}
			// The timer keeps growing while idle, so the first shot after a pause in firing goes
			// out at once.
			weapon_Fire_Timer += Time.deltaTime;
		}
		
	}
}
