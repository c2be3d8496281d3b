/*
 * Starts the collider as a trigger and makes it solid after its first collision or trigger
 * contact.
 */
using UnityEngine;

public class Chinook_hummer_collision : MonoBehaviour
{
	public void Start()
	{
		GetComponent<Collider>().isTrigger = true;
	}

	public void OnCollisionEnter()
	{
		GetComponent<Collider>().isTrigger = false;
	}

	public void OnTriggerEnter()
	{
		GetComponent<Collider>().isTrigger = false;
	}
}
