/*
 * Sets the static inTrigger when this object touches the object named City_trigger; Start clears
 * it, and nothing here sets it back to false.
 */
using UnityEngine;

public class City_trigger : MonoBehaviour
{
	private GameObject city_trigger;

	public static bool inTrigger;

	public void Start()
	{
		city_trigger = GameObject.Find("City_trigger");
		inTrigger = false;
	}

	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject == city_trigger)
		{
			inTrigger = true;
		}
	}
}
