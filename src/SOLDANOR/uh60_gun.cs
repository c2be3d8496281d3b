/*
 * Shows the gun's children only while Flir_script.inFlir is set, and fires while
 * GUI_gun_UH60.shooting is set, limited by a 0.07-second delay and a shared ammunition count.
 * Bullets spawn at the object named spawnPoint in FLIR view and at spawnPointOutFlir otherwise,
 * each one with a muzzle effect and a sound.
 */
using UnityEngine;

namespace SOLDANOR{
	public class uh60_gun : MonoBehaviour {
		public Transform bulletPrefab;
		public Transform machine_gun_effect;
		public int savedTime;
		public static int bullet_amount;
		private float nextFire;
		public GameObject minigun;
		
		private float weapon_Fire_Timer;
		
		private float weapon_Fire_Delay = 0.07f;
		public float fireRate = 0.1f;
		
		public Transform parentTransform;
		

		public void Awake()
		
		{
			// This count is static and shared by every instance, and it is reset to 2500 whenever
			// any instance wakes; each shot spends 2, which gives 1250 shots.
			bullet_amount = 2500;
			// Found once by name; its rotation aims the bullets fired in FLIR view.
			minigun = GameObject.Find ("Flir_camera");
			parentTransform = gameObject.transform;
	
		}
		
		public void Update () {
			
			if (Flir_script.inFlir)
			{
				
		    	// Runs every frame, keeping each child's active state in line with the FLIR mode.
		    	for(int i = 0; i < parentTransform.childCount; i ++) {
		        	parentTransform.GetChild(i).gameObject.SetActive(true);
		    	}
			}
			
			
			
			else
			{
				
		    	for(int i = 0; i < parentTransform.childCount; i ++) {
		        	parentTransform.GetChild(i).gameObject.SetActive(false);
		    	}
				
			}
			
			// At 60 fps the timer reaches about 0.083 on the fifth frame after a shot, which is
			// about 12 shots per second.
			if (GUI_gun_UH60.shooting && weapon_Fire_Timer>=weapon_Fire_Delay && bullet_amount>0)
			{
			    Transform projectile = null;
				if(Flir_script.inFlir)
				{
			    	projectile = Instantiate(bulletPrefab, GameObject.Find("spawnPoint").transform.position, minigun.transform.rotation);
			    	//take the RigidBody component of your gameObject, it should be the bullet.
			    	Rigidbody clone = projectile.GetComponent<Rigidbody>();
			    	// Pushes along this object's forward axis with force 1500, unlike the force of
			    	// 1000 along the spawn point's own forward that is used outside FLIR; the
			    	// prefab needs a Rigidbody.
			    	clone.AddForce(transform.forward*1500);
			    	Instantiate(machine_gun_effect, GameObject.Find("spawnPoint").transform.position, GameObject.Find("spawnPoint").transform.rotation);
				}
				else
				{
					projectile = Instantiate(bulletPrefab, GameObject.Find("spawnPointOutFlir").transform.position, GameObject.Find("spawnPointOutFlir").transform.rotation);
			    	//take the RigidBody component of your gameObject, it should be the bullet.
			    	Rigidbody clone = projectile.GetComponent<Rigidbody>();
			    	clone.AddForce(GameObject.Find("spawnPointOutFlir").transform.forward*1000);
			    	Instantiate(machine_gun_effect, GameObject.Find("spawnPointOutFlir").transform.position, GameObject.Find("spawnPointOutFlir").transform.rotation);
				}

			    weapon_Fire_Timer = 0.0f;
				GetComponent<AudioSource>().Play();
				bullet_amount -= 2;
				weapon_Fire_Timer = 0.0f;
			}
			// Keeps adding time even when the gun is not shooting, so the first shot after a pause
			// fires at once.
			weapon_Fire_Timer += Time.deltaTime;
		}
		
		
}
}
