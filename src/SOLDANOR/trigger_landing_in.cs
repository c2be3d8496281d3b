/*
 * Start shows seven soldier objects and clears the static splneno. Entry by the object named
 * Collider sets splneno and waypoint 1 at once, on any mission, then hides the soldiers one by one
 * with a sound each: the first after 1 s and the rest 0.5 s apart, the last 4 s after entry.
 */
using System.Collections;
using UnityEngine;

namespace SOLDANOR;

public class trigger_landing_in : MonoBehaviour
{
	public Collider coll;

	public static bool splneno;

	public GameObject soldier1;

	public GameObject soldier2;

	public GameObject soldier3;

	public GameObject soldier4;

	public GameObject soldier5;

	public GameObject soldier6;

	public GameObject soldier7;

	public void Start()
	{
		splneno = false;
		soldier1.active = true;
		soldier2.active = true;
		soldier3.active = true;
		soldier4.active = true;
		soldier5.active = true;
		soldier6.active = true;
		soldier7.active = true;
	}

	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "Collider")
		{
			// Set before any soldier is hidden, so trigger_landing's gate and Chinook_marines see
			// it on the same entry. A later entry starts another chain and sets the waypoint
			// again.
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
		StartCoroutine(Vyloz5());
	}

	public IEnumerator Vyloz5()
	{
		yield return new WaitForSeconds(0.5f);
		GetComponent<AudioSource>().Play();
		soldier5.active = false;
		StartCoroutine(Vyloz6());
	}

	public IEnumerator Vyloz6()
	{
		yield return new WaitForSeconds(0.5f);
		GetComponent<AudioSource>().Play();
		soldier6.active = false;
		StartCoroutine(Vyloz7());
	}

	public IEnumerator Vyloz7()
	{
		yield return new WaitForSeconds(0.5f);
		GetComponent<AudioSource>().Play();
		soldier7.active = false;
	}
}
