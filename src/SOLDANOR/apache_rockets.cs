/*
 * Fires one rocket pair per GUI_rockets.shooting request, one from each spawn point, with the
 * static ammo count set by saved vehicle and one unit used per pair.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR
{
	public class apache_rockets : MonoBehaviour {
	    public static int bullet_amount;
		private float weapon_Fire_Timer;
		public float fireRate = 0.1f;
	    public float weapon_Fire_Delay = 1f;
	    private float nextFire;

		public static int default_amount;

		private Transform bulletL;
		private Transform bulletR;
		public Transform bulletPrefab;
		public GameObject rocket_spawnPointL;
		public GameObject rocket_spawnPointR;
		public int savedTime;

		public void Awake()
		{
			// Vehicle names not matched below, including a missing key, fall back to 38, the same
			// as apache.
			if(PlayerPrefs.GetString("vehicle") == "apache")
			{
				bullet_amount = 38;
			}
			else if(PlayerPrefs.GetString("vehicle") == "mi24")
			{
				bullet_amount = 80;
			}
			else if(PlayerPrefs.GetString("vehicle") == "kiowa")
			{
				bullet_amount = 7;
			}
			else if(PlayerPrefs.GetString("vehicle") == "tiger")
			{
				bullet_amount = 24;
			}
			else
			{
				bullet_amount = 38;
			}
			default_amount = bullet_amount;
		}

		public void Update () 
		{
			// A request that arrives before weapon_Fire_Delay has elapsed stays set and fires once
			// the timer reaches it.
			if(GUI_rockets.shooting == true && weapon_Fire_Timer >= weapon_Fire_Delay && bullet_amount > 0)
			{	
				bulletL = Instantiate(bulletPrefab, rocket_spawnPointL.transform.position, rocket_spawnPointL.transform.rotation);
				bulletR = Instantiate(bulletPrefab, rocket_spawnPointR.transform.position, rocket_spawnPointR.transform.rotation);
				
				// The right rocket gets 7900 against 7000 for the left, so with equal mass it
				// leaves faster.
				bulletL.GetComponent<Rigidbody>().AddForce(transform.forward * 7000f);
				bulletR.GetComponent<Rigidbody>().AddForce(transform.forward * 7900f);

				weapon_Fire_Timer = 0f;
				bullet_amount-=1;
				weapon_Fire_Timer = 0f;

				// Clearing the request here limits each press to one pair.
				GUI_rockets.shooting = false;
			}
			weapon_Fire_Timer += Time.deltaTime;
		}
		

	}
}
