/*
 * Sets the static splneno when any collider tagged Friendly enters this trigger; Awake clears it.
 */
using UnityEngine;

public class trigger_final : MonoBehaviour
{
	public static bool splneno = false;

	public void Awake ()
	{
		splneno = false;
	}

	public void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Friendly")
		{
			splneno = true;
		}
	}
}
