/*
 * A plain data holder for a touch position, a swipe-complete flag and a swipe start time.
 */
using UnityEngine;

public class TouchInfo
{
	public Vector2 touchPosition;

	public bool swipeComplete;

	public float timeSwipeStarted;

	public TouchInfo()
	{
	}
}
