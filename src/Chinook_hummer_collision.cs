using UnityEngine;

public class Chinook_hummer_collision : MonoBehaviour
{
	public void Start()
	{
		// Starts as a trigger and turns solid on the first contact of either kind.
		base.GetComponent<Collider>().isTrigger = true;
	}

	public void OnCollisionEnter()
	{
		base.GetComponent<Collider>().isTrigger = false;
	}

	public void OnTriggerEnter()
	{
		base.GetComponent<Collider>().isTrigger = false;
	}
}
