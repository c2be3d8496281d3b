/*
 * Rocket body that is drawn only while Flir_script.inFlir is set. On any collision it spawns
 * explosionImpact and destroys itself 0.1 seconds later.
 */
using System;
using System.Collections;
using UnityEngine;

namespace SOLDANOR
{
	public class hydra_collision : MonoBehaviour
	{
		public void Awake()
		{
			GetComponent<Renderer>().enabled = false;
		}

		public void Update()
		{
			if (Flir_script.inFlir)
			{
				GetComponent<Renderer>().enabled = true;
				return;
			}
			GetComponent<Renderer>().enabled = false;
		}

		/// <summary>
		/// Unity runs this handler as a coroutine, so the wait delays only the destroy.
		/// </summary>
		public IEnumerator OnCollisionEnter()
		{
			Instantiate(explosionImpact, transform.position, transform.rotation);
			yield return new WaitForSeconds(0.1f);
			Destroy(gameObject);
			yield return null;
		}

		public GameObject explosionImpact;
	}
}
