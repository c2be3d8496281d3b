/*
 * Works like boat_collision but against Boat_trigger_4: before its splneno is set, a hit faster
 * than 15 releases the boat and sets boat_lost; afterwards any moving contact releases it and sets
 * Boat_trigger_4.inTrigger, which Complete_mission_20 latches as splneno2.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{
public class boat_collision1 : MonoBehaviour 
{
	public static bool boat_lost;
	public GameObject ropes;

	// Use this for initialization
	public void Start () 
	{
		boat_lost = false;
	}

	public void OnCollisionEnter(Collision collision)
	{
		
		if (!Boat_trigger_4.splneno)
		{
			if (collision.relativeVelocity.magnitude > 15f)
			{
				boat_lost = true;
				// Release destroys the hinge joint, rigidbody and ropes, then clears the parent.
				Destroy(GetComponent<HingeJoint>());
				Destroy(GetComponent<Rigidbody>());
				Destroy(ropes);
				gameObject.transform.parent = null;
			}
		}
		else
		{
			//after trigger delivered
			if (collision.relativeVelocity.magnitude > 0f)
			{
				Boat_trigger_4.inTrigger = true;
				Destroy(GetComponent<HingeJoint>());
				Destroy(GetComponent<Rigidbody>());
				Destroy(ropes);
				gameObject.transform.parent = null;
			}
		}
	}

	public IEnumerator Delay()
	{
		yield return new WaitForSeconds (0.1f);
		Destroy(gameObject);
	}
}
}
