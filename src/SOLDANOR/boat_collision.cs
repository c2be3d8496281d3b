/*
 * Releases the boat on impact. Before Boat_trigger_2.splneno is set, only a hit faster than 15
 * releases it and sets boat_lost. Afterwards any moving contact releases it and sets
 * Boat_trigger_2.inTrigger for Complete_mission_20. Release destroys the hinge, rigidbody and
 * ropes, and unparents the boat.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{
public class boat_collision : MonoBehaviour 
{
	public static bool boat_lost;
	public GameObject ropes;

	public void Start () 
	{
		boat_lost = false;
	}

	public void OnCollisionEnter(Collision collision)
	{
		if (!Boat_trigger_2.splneno)
		{

			if (collision.relativeVelocity.magnitude > 15f)
			{
				boat_lost = true;
				Destroy(GetComponent<HingeJoint>());
				Destroy(GetComponent<Rigidbody>());
				Destroy(ropes);
				gameObject.transform.parent = null;
			}
		}
		else
		{
			if (collision.relativeVelocity.magnitude > 0f)
			{
				Boat_trigger_2.inTrigger = true;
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
