/*
 * One-shot trigger: the first Player-tagged collider sets both flags and destroys this object.
 * Start resets the flags.
 */
using UnityEngine;

public class trigger_start_move : MonoBehaviour
{
	public static bool splneno = false;

	void Start() {
        Start_move_iMove_on_trigger.spustit = false;
		splneno = false;
	}

	public void OnTriggerEnter(Collider other)
	{

		if (other.gameObject.tag == "Player")
		{
			Start_move_iMove_on_trigger.spustit = true;
			splneno = true;
			Destroy(gameObject);
		}
	}
}
