/*
 * Brings seven soldier objects into view at a landing zone. Start hides them and clears the static
 * splneno. When the object named Collider enters the trigger, a chain of coroutines shows one
 * soldier after 2 s and each next one a second later, playing the AudioSource each time. On
 * missions 6, 15 and 21 the chain waits for trigger_landing_in.splneno, and splneno and the
 * waypoint advance only when the last soldier appears. On other missions both happen at once on
 * entry.
 */
using System.Collections;
using UnityEngine;

namespace SOLDANOR;

public class trigger_landing : MonoBehaviour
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
		soldier1.active = false;
		soldier2.active = false;
		soldier3.active = false;
		soldier4.active = false;
		soldier5.active = false;
		soldier6.active = false;
		soldier7.active = false;
	}

	public void OnTriggerEnter(Collider other)
	{
		// Only an object named exactly Collider counts.
		if (other.gameObject.name != "Collider")
		{
			return;
		}
		if (target_waypoint.missionNr == 6 || target_waypoint.missionNr == 15 || target_waypoint.missionNr == 21)
		{
			// If trigger_landing_in hasn't fired, nothing starts. Every qualifying entry starts a
			// new chain alongside any chain already running.
			if (!helicopter_script.crashedHelicopter && trigger_landing_in.splneno)
			{
				StartCoroutine(Vyloz());
			}
		}
		else if (!helicopter_script.crashedHelicopter)
		{
			splneno = true;
			StartCoroutine(Vyloz());
			target_waypoint.waypoint3_reached = true;
			target_waypoint.waypoint_nr = 4;
		}
	}

	public IEnumerator Vyloz()
	{
		// Soldier 7 appears 8 s after entry: 2 s here plus six 1-second steps.
		yield return new WaitForSeconds(2f);
		soldier1.active = true;
		GetComponent<AudioSource>().Play();
		StartCoroutine(Vyloz2());
	}

	public IEnumerator Vyloz2()
	{
		yield return new WaitForSeconds(1f);
		soldier2.active = true;
		GetComponent<AudioSource>().Play();
		StartCoroutine(Vyloz3());
	}

	public IEnumerator Vyloz3()
	{
		yield return new WaitForSeconds(1f);
		GetComponent<AudioSource>().Play();
		soldier3.active = true;
		StartCoroutine(Vyloz4());
	}

	public IEnumerator Vyloz4()
	{
		yield return new WaitForSeconds(1f);
		GetComponent<AudioSource>().Play();
		soldier4.active = true;
		StartCoroutine(Vyloz5());
	}

	public IEnumerator Vyloz5()
	{
		yield return new WaitForSeconds(1f);
		GetComponent<AudioSource>().Play();
		soldier5.active = true;
		StartCoroutine(Vyloz6());
	}

	public IEnumerator Vyloz6()
	{
		yield return new WaitForSeconds(1f);
		GetComponent<AudioSource>().Play();
		soldier6.active = true;
		StartCoroutine(Vyloz7());
	}

	public IEnumerator Vyloz7()
	{
		yield return new WaitForSeconds(1f);
		GetComponent<AudioSource>().Play();
		soldier7.active = true;
		// Mission 15 marks waypoint 2 and moves on to 3. Any other mission marks waypoint 3 and
		// moves on to 4.
		if (target_waypoint.missionNr == 15)
		{
			target_waypoint.waypoint2_reached = true;
			target_waypoint.waypoint_nr = 3;
			splneno = true;
		}
		else
		{
			target_waypoint.waypoint3_reached = true;
			target_waypoint.waypoint_nr = 4;
			splneno = true;
		}
	}
}
