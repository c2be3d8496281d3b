/*
 * Each contact spawns an impact effect at the bullet and destroys the bullet 0.1 s later; every
 * contact within that window spawns another effect.
 */
using System.Collections;
using UnityEngine;

public class enemy_machine_gun_bullet_collision : MonoBehaviour
{
   public GameObject explosionImpact;
   public GameObject decal_prefab;
   public RaycastHit hit;
	
	public IEnumerator OnCollisionEnter(Collision other)

    {
        Instantiate(explosionImpact, transform.position, transform.rotation); 

        yield return new WaitForSeconds(0.1f);

        Destroy(gameObject);

        yield return null;
    }
    
}
