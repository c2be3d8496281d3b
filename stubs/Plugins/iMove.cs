// Stand-in for the iMove path-follower plug-in: moves its object along a path's points, in order,
// at `speed` units a second, and stops at the last point. A path container is a GameObject whose
// child transforms, in child order, are the points (read from the container each frame).
// Movement starts with StartMove (sent by the scripts as a message too), or on Start when
// moveOnStart is set; Stop halts it; SetPath switches to another container from its first point.
// A disabled component does not move.
using UnityEngine;

public class iMove : MonoBehaviour
{
	/// <summary>Units a second along the path.</summary>
	public float speed = 5f;

	/// <summary>The path followed: its children are the points.</summary>
	public GameObject pathContainer;

	/// <summary>Another path, which scripts switch to with SetPath; may be null.</summary>
	public GameObject New_pathContainer;

	/// <summary>Start moving on Start, without waiting for StartMove.</summary>
	public bool moveOnStart;

	// Index of the point being moved to; equal to the point count once the end is reached.
	private int nextPoint;
	private bool moving;

	private void Start()
	{
		if (moveOnStart)
		{
			StartMove();
		}
	}

	/// <summary>Moves on from where the object is, toward the point it was heading for.</summary>
	public void StartMove()
	{
		moving = true;
	}

	/// <summary>Halts the movement; StartMove carries on from the same point.</summary>
	public void Stop()
	{
		moving = false;
	}

	/// <summary>Follows the given container from its first point; moving or not stays as it was.</summary>
	public void SetPath(GameObject newPathContainer)
	{
		pathContainer = newPathContainer;
		nextPoint = 0;
	}

	private void Update()
	{
		if (!moving || pathContainer == null)
		{
			return;
		}
		Transform path = pathContainer.transform;
		float step = speed * Time.deltaTime;
		while (step > 0f && nextPoint < path.childCount)
		{
			Vector3 point = path.GetChild(nextPoint).position;
			float distance = Vector3.Distance(transform.position, point);
			transform.position = Vector3.MoveTowards(transform.position, point, step);
			if (distance > step)
			{
				return;
			}
			step -= distance;
			nextPoint++;
		}
		if (nextPoint >= path.childCount)
		{
			moving = false;
		}
	}
}
