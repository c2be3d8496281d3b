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
		// getHit is static, so one assignment triggers every Destruction instance, and it is reset
		// only in Awake. The truck is found by the name "Nakladak".
		if (getHit)
		{
			Instantiate(explosion_Prefab,transform.position,transform.rotation);
			Destroy(GameObject.Find("Nakladak"));
		}
	}
}
