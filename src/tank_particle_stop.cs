/*
 * Every two seconds, destroys the particle object if this Rigidbody is sleeping. The check flag
 * keeps only one StopEmit coroutine running at a time.
 */
using UnityEngine;
using System.Collections;

public class tank_particle_stop : MonoBehaviour {
	
	public GameObject particle;
	
	public bool check = true;

	// Update is called once per frame
	public void Update () {
		if (check)
		StartCoroutine (StopEmit ());
	}

	public IEnumerator StopEmit(){
		
		check = false;
		
		yield return new WaitForSeconds(2f);
		
		if (gameObject.GetComponent<Rigidbody>().IsSleeping() && particle != null) {
			
			Destroy(particle);
		}
		
		check = true;
		
	}

}
