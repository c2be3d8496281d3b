/*
 * A four-soldier form of trigger_landing_in. Entry by Collider sets splneno and waypoint 1 at
 * once, then hides the soldiers 1 s after entry and 0.5 s apart, the last at 2.5 s.
 */
using System.Collections;
using UnityEngine;

namespace SOLDANOR;

public class trigger_landing_in_21 : MonoBehaviour
{
	public Collider coll;

	public static bool splneno;

	public GameObject soldier1;

	public GameObject soldier2;

	public GameObject soldier3;

	public GameObject soldier4;

	public void Start()
	{
		splneno = false;
		soldier1.active = true;
		soldier2.active = true;
		soldier3.active = true;
		soldier4.active = true;
	}

	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "Collider")
		{
			// This flag opens trigger_landing_21's gate on mission 21 and is checked first by
			// Chinook_marines.
			splneno = true;
			StartCoroutine(Vyloz());
			target_waypoint.waypoint1_reached = true;
			target_waypoint.waypoint_nr = 2;
		}
	}

	public IEnumerator Vyloz()
	{
		yield return new WaitForSeconds(1f);
		soldier1.active = false;
		GetComponent<AudioSource>().Play();
		StartCoroutine(Vyloz2());
	}

	public IEnumerator Vyloz2()
	{
		yield return new WaitForSeconds(0.5f);
		soldier2.active = false;
		GetComponent<AudioSource>().Play();
		StartCoroutine(Vyloz3());
	}

	public IEnumerator Vyloz3()
	{
		yield return new WaitForSeconds(0.5f);
		GetComponent<AudioSource>().Play();
		soldier3.active = false;
		StartCoroutine(Vyloz4());
	}

	public IEnumerator Vyloz4()
	{
		yield return new WaitForSeconds(0.5f);
		GetComponent<AudioSource>().Play();
		soldier4.active = false;
	}
}
