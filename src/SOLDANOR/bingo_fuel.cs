/*
 * Shows a bingo fuel notice for five seconds, then destroys its object and clears
 * Dashboard_Gauges_Script.bingo.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{
	public class bingo_fuel : MonoBehaviour
	{
		public Texture2D bingo_note;
	
		public void Start()
		{
			GetComponent<GUITexture>().enabled = true;
			GetComponent<GUITexture>().texture = bingo_note;
			StartCoroutine(DestroyBingo());
		}
	
		public IEnumerator DestroyBingo()
		{
			yield return new WaitForSeconds(5f);
			// Destroy takes effect at the end of the frame, so the flag reset after it still runs.
			Destroy(gameObject);
			Dashboard_Gauges_Script.bingo = false;
		}
	}
}
