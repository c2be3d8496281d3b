/*
 * Sends StartMove to this object once whenever the static spustit is set.
 */
using UnityEngine;

public class Start_move_iMove : MonoBehaviour
{
	public void Update()
	{
		if (spustit)
		{
			gameObject.SendMessage("StartMove");
			spustit = false;
		}
	}

	public static bool spustit = false;
}
