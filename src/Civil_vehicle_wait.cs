/*
 * Disables this object's iMove component in Start and re-enables it after waiting_time scaled
 * seconds, through a single coroutine.
 */
using System.Collections;
using UnityEngine;

public class Civil_vehicle_wait : MonoBehaviour
{
	private iMove imoveScript;

	public float waiting_time;

	private void Start()
	{
		imoveScript = GetComponent<iMove>();
		imoveScript.enabled = false;
		StartCoroutine(Wait());
	}

	public IEnumerator Wait()
	{
		yield return new WaitForSeconds(waiting_time);
		imoveScript.enabled = true;
		yield return null;
	}
}
