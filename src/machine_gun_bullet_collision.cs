/*
 * On any collision the bullet spawns an impact effect and destroys itself 0.1 seconds later. On
 * objects tagged "teren" it also places a decal.
 */
using UnityEngine;
using System.Collections;

public class machine_gun_bullet_collision : MonoBehaviour {
	public GameObject explosionImpact;
	public GameObject decal_prefab;

	public RaycastHit hit;

	public IEnumerator OnCollisionEnter(Collision other){

		if(other.gameObject.tag=="teren"){
			// The decal sits at the bullet's position, turned so its up axis matches the surface
			// normal from a forward raycast, and is scaled uniformly between 0.2 and 0.8.
			if(Physics.Raycast(gameObject.transform.position, gameObject.transform.forward, out hit)){
				float randomScale = Random.Range(0.2f, 0.8f); 
				Quaternion rotationAngle = Quaternion.FromToRotation(Vector3.up, hit.normal);
				GameObject decal = Instantiate(decal_prefab, transform.position, rotationAngle);
				decal.transform.localScale = Vector3.one * randomScale;
			}
		}


		Instantiate(explosionImpact, transform.position, transform.rotation);

		yield return new WaitForSeconds (0.1f);
		Destroy(gameObject);
		yield return null;
	}
}
