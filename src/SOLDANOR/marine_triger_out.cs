/*
 * Plays two staged sequences of six soldier objects. When Rope_trigger.rescuing turns true, the
 * soldier objects are hidden one by one, and when trigger_landing_vip.splneno turns true, the
 * wait_soldier objects are shown one by one. Each step is its own coroutine that waits and then
 * starts the next. The static nalozeno becomes true only after the last wait soldier appears.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{

public class marine_triger_out : MonoBehaviour
{
	public GameObject soldier1;
	public GameObject soldier2;
	public GameObject soldier3;
	public GameObject soldier4;
	public GameObject soldier5;
	public GameObject soldier6;
	private bool vylozeno = false;
	public static bool nalozeno = false;
	public GameObject wait_soldier1;
	public GameObject wait_soldier2;
	public GameObject wait_soldier3;
	public GameObject wait_soldier4;
	public GameObject wait_soldier5;
	public GameObject wait_soldier6;

	public void Start ()
	{
		// Static, so it is cleared here in Start because its value survives scene loads;
		// Complete_mission_28 polls it.
		nalozeno = false;
		vylozeno = false;
		soldier1.active = true; //ZAPNI
		soldier2.active = true;
		soldier3.active = true;
		soldier4.active = true;
		soldier5.active = true;
		soldier6.active = true;
		wait_soldier1.active = false;//VYPNI
		wait_soldier2.active = false;
		wait_soldier3.active = false;
		wait_soldier4.active = false;
		wait_soldier5.active = false;
		wait_soldier6.active = false;
	}
	public void Update ()
	{
		if (Rope_trigger.rescuing == true && vylozeno == false)
		{
			StartCoroutine(Vyloz ());
		}

		if (trigger_landing_vip.splneno == true && nalozeno == false)
		{
			StartCoroutine(Naloz ());
		}
	}


	/// <summary>
	/// Timing example: the first soldier is hidden at 1 s and then one every 0.5 s, so soldier6 is
	/// hidden and vylozeno is set at 3.5 s.
	/// </summary>
	public IEnumerator Vyloz()
	{
		yield return new WaitForSeconds(1f);
		soldier1.active = false; //VYPNI	
		StartCoroutine(Vyloz2 ());
	}
	public IEnumerator Vyloz2()
	{
		yield return new WaitForSeconds(0.5f);
		soldier2.active = false;
		StartCoroutine(Vyloz3 ());
	}
	public IEnumerator Vyloz3()
	{
		yield return new WaitForSeconds(0.5f);
		soldier3.active = false;
		StartCoroutine(Vyloz4 ());
	}
	public IEnumerator Vyloz4()
	{
		yield return new WaitForSeconds(0.5f);
		soldier4.active = false;
		StartCoroutine(Vyloz5 ());
	}
	public IEnumerator Vyloz5()
	{
		yield return new WaitForSeconds(0.5f);
		soldier5.active = false;
		StartCoroutine(Vyloz6 ());
	}
	public IEnumerator Vyloz6()
	{
		yield return new WaitForSeconds(0.5f);
		soldier6.active = false;
		vylozeno = true;
	}

	public IEnumerator Naloz()
	{
		yield return new WaitForSeconds(1f);
		wait_soldier1.active = true; //ZAPNI	
		StartCoroutine(Naloz2 ());
	}
	public IEnumerator Naloz2()
	{
		yield return new WaitForSeconds(0.5f);
		wait_soldier2.active = true;
		StartCoroutine(Naloz3 ());
	}
	public IEnumerator Naloz3()
	{
		yield return new WaitForSeconds(0.5f);
		wait_soldier3.active = true;
		StartCoroutine(Naloz4 ());
	}
	public IEnumerator Naloz4()
	{
		yield return new WaitForSeconds(0.5f);
		wait_soldier4.active = true;
		StartCoroutine(Naloz5 ());
	}
	public IEnumerator Naloz5()
	{
		yield return new WaitForSeconds(0.5f);
		wait_soldier5.active = true;
		StartCoroutine(Naloz6 ());
	}
	public IEnumerator Naloz6()
	{
		yield return new WaitForSeconds(0.5f);
		wait_soldier6.active = true;
		// Set last, so any reader of nalozeno sees all six wait soldiers already active.
		nalozeno = true;
	}
}

}
