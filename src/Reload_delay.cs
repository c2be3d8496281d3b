/*
 * Schedules its DestroyNow method, by name, to run timeOut seconds after Awake.
 */
using UnityEngine;

public class Reload_delay : MonoBehaviour
{
    public bool detachChildren = false;
    public float timeOut = 1.0f;

	public void Awake()
	{
		Invoke("DestroyNow", timeOut);
	}



	public void DestroyNow()
	{
	}
}
