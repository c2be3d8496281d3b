using UnityEngine;
public class Destruction : MonoBehaviour
{
	public GameObject explosion_Prefab;
	public static bool getHit;
	public void Awake()
	{
		getHit = false;
	}
	public void Update()
	{
		// getHit is static: the first Destruction to update takes the hit and clears it. The truck
		// is found by the name "Nakladak".
		if (getHit)
		{
			Instantiate(explosion_Prefab,transform.position,transform.rotation);
			Destroy(GameObject.Find("Nakladak"));
			getHit = false;
		}
	}
}
