using System;
using System.Collections;
using UnityEngine;

namespace SOLDANOR
{
	public class hydra_collision : MonoBehaviour
	{
		public void Awake()
		{
			base.GetComponent<Renderer>().enabled = false;
		}

		/// <summary>
		/// The rocket is rendered only while the FLIR view is active.
		/// </summary>
		public void Update()
		{
			if (Flir_script.inFlir)
			{
				base.GetComponent<Renderer>().enabled = true;
				return;
			}
			base.GetComponent<Renderer>().enabled = false;
		}

		/// <summary>
		/// Spawns the impact and removes the rocket after 0.1 s; a second contact during that wait
		/// spawns another impact.
		/// </summary>
		public IEnumerator OnCollisionEnter()
		{
			UnityEngine.Object.Instantiate<GameObject>(this.explosionImpact, base.transform.position, base.transform.rotation);
			yield return new WaitForSeconds(0.1f);
			UnityEngine.Object.Destroy(base.gameObject);
			yield return null;
			yield break;
		}

		public GameObject explosionImpact;
	}
}
