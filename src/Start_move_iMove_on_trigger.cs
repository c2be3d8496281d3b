/*
 * Starts a movement once each time spustit is raised, and fails when the player distance drops
 * under 300 unless safe is set. SendMessage targets components on this GameObject.
 */
using UnityEngine;

public class Start_move_iMove_on_trigger : MonoBehaviour {

	public static bool spustit = false;
	public static bool failed;
	public static bool safe;

	public static GameObject tank_smoke;

	void Start ()
	{
		spustit = false;
		failed = false;
		safe = false;
		
		tank_smoke = GameObject.Find("tank_smoke");

		// Starting at 6000, well above 300, keeps the failure check from tripping before the
		// distance is updated.
		SOLDANOR.distance_player.distance_target = 6000f;
	}

	void Awake ()
	{
		failed = false;
		safe = false;
	}

	void Update () 
	{
		if (spustit == true)
		{
			gameObject.SendMessage("StartMove");

			spustit = false;
		}

		if (safe == false)
		{
			if (SOLDANOR.distance_player.distance_target < 300f)
			{
				gameObject.SendMessage("Stop");
				
				if (tank_smoke != null)
				{
					Destroy (tank_smoke);
				}
				failed = true;
			}
		}
	}
}
