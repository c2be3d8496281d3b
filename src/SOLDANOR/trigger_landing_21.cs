/*
 * A four-soldier form of trigger_landing. The gate is mission 21 and
 * trigger_landing_in_21.splneno, and the soldiers appear 2 s after entry, then a second apart. On
 * mission 21, splneno and the waypoint advance once the fourth soldier shows, 5 s after entry. On
 * other missions they advance on entry.
 */
using System.Collections;
using UnityEngine;

namespace SOLDANOR;

public class trigger_landing_21 : MonoBehaviour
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
		soldier1.active = false;
		soldier2.active = false;
		soldier3.active = false;
		soldier4.active = false;
	}

	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name != "Collider")
		{
			return;
		}
		if (target_waypoint.missionNr == 21)
		{
			// Every qualifying entry starts a new chain, even if one is already running.
			if (!helicopter_script.crashedHelicopter && trigger_landing_in_21.splneno)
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
		// Mission 21 marks waypoint 2 and moves on to 3. Other missions mark waypoint 3 and move
		// on to 4.
		if (target_waypoint.missionNr == 21)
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
