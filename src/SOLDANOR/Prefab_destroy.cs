/*
 * Destroys its object Destruct.respawnTime seconds after the static movable flag is raised; while
 * the flag stays raised, Update starts another Delay every frame.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{
	public class Prefab_destroy : MonoBehaviour {
		
		public static bool movable = false;

		// Update is called once per frame
		public void Update () {
		
			if(movable)
			{
				StartCoroutine(Delay());
			}
		}
		
		public IEnumerator Delay()
		{
			yield return new WaitForSeconds(Destruct.respawnTime);
			Destroy(gameObject);
			yield return null;
		}
	}
}
