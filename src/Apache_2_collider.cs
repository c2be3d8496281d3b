/*
 * Raises the static ApacheHit flag for 0.3 seconds when a trigger is entered by an object with one
 * of four rocket names, then clears it.
 */
using UnityEngine;
using System.Collections;

public class Apache_2_collider : MonoBehaviour {

	public static bool ApacheHit = false;

	public void Awake()
	{
		ApacheHit = false;
	}

	/// <summary>
	/// Unity runs an OnTriggerEnter that returns IEnumerator as a coroutine, so the wait below does
	/// not stall the frame.
	/// </summary>
	public IEnumerator OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name == "rocket" || other.gameObject.name == "rocket(Clone)" || 
		   other.gameObject.name == "rocket better aim short" || other.gameObject.name == "rocket better aim short(Clone)")
		{
			ApacheHit = true;
			yield return new WaitForSeconds(0.3f);
			ApacheHit = false;
			yield return null;
		}
	}
}
