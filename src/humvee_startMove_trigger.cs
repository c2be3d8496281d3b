/*
 * Trigger that starts all four Start_move_iMove movers when body_Collider enters, then destroys
 * itself so it fires only once. Awake clears their flags first.
 */
using System;
using UnityEngine;

public class humvee_startMove_trigger : MonoBehaviour
{
	public void Awake()
	{
		Start_move_iMove.spustit = false;
		Start_move_iMove2.spustit = false;
		Start_move_iMove3.spustit = false;
		Start_move_iMove4.spustit = false;
	}

	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject == body_Collider)
		{
			Start_move_iMove.spustit = true;
			Start_move_iMove2.spustit = true;
			Start_move_iMove3.spustit = true;
			Start_move_iMove4.spustit = true;
			Destroy(gameObject);
		}
	}

	public GameObject body_Collider;
}
