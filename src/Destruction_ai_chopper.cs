/*
 * Tracks hit points for an enemy helicopter and destroys it once they reach zero, through
 * TakeDamage or through contact with objects whose names are on a fixed list. Both paths end the
 * same way: an explosion and the vrak object spawn at the current position and rotation, and then
 * this object is destroyed.
 */
using UnityEngine;
using System.Collections;	// Need this for Coroutines

public class Destruction_ai_chopper : MonoBehaviour
{
	public int health = 20;
	public GameObject explosion_Prefab;
	public static bool getHit;
public GameObject vrak;

	public void Awake()
	{
		getHit = false;
	}
	
	public void TakeDamage(int Damage)
	{
		health -= Damage;
		if(health <=0)
		{
Instantiate(explosion_Prefab, transform.position, transform.rotation);
Instantiate(vrak, transform.position, transform.rotation);
Destroy(gameObject);
		}
	}

        public void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.name == "machine_gun_bullet(Clone)" || other.gameObject.name == "machine_gun_bullet" ||
            other.gameObject.name == "machine_gun_bullet_UH60(Clone)" || other.gameObject.name == "machine_gun_bullet_UH60" ||
			other.gameObject.name == "Collider" ||
			other.gameObject.name == "enemy_machine_gun_bullet(Clone)")
        {
            // Each matching contact costs one point, so the default health of 20 takes twenty
            // hits, while TakeDamage can remove more at once.
            health--;

            if (health <= 0)
            {
Instantiate(explosion_Prefab, transform.position, transform.rotation);
Instantiate(vrak, transform.position, transform.rotation);
			Destroy(gameObject);
            }
        }
    }
}
