// Stand-in for the iTween tweening plug-in: an iTween component is one tween on its object. The
// scene (here: the host or a test) adds it; the scripts only call the static Pause, Resume and Stop
// on a GameObject's tweens. A tween here is a plain move: each frame while it runs and is not
// paused, it moves its object toward `position` at `speed` units a second, and ends when there.
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>World point the tween moves its object to.</summary>
	public Vector3 position;

	/// <summary>Units a second; 0 leaves the object where it is.</summary>
	public float speed;

	/// <summary>False once the tween has ended or been stopped.</summary>
	public bool isRunning = true;

	/// <summary>True between Pause and Resume.</summary>
	public bool isPaused;

	// Every live tween, so the static calls can find those on a given object.
	private static readonly List<iTween> tweens = new List<iTween>();

	private void Awake()
	{
		if (!tweens.Contains(this))
		{
			tweens.Add(this);
		}
	}

	private void OnDestroy()
	{
		tweens.Remove(this);
	}

	private void Update()
	{
		if (!isRunning || isPaused || speed <= 0f)
		{
			return;
		}
		transform.position = Vector3.MoveTowards(transform.position, position, speed * Time.deltaTime);
		if (Vector3.Distance(transform.position, position) <= 0.0001f)
		{
			End();
		}
	}

	private void End()
	{
		isRunning = false;
		enabled = false;
		tweens.Remove(this);
		Destroy(this);
	}

	private static List<iTween> TweensOn(GameObject target)
	{
		List<iTween> found = new List<iTween>();
		if (target == null)
		{
			return found;
		}
		foreach (iTween tween in tweens)
		{
			if (tween.isRunning && tween.gameObject == target)
			{
				found.Add(tween);
			}
		}
		return found;
	}

	/// <summary>Pauses every tween on target (not its children).</summary>
	public static void Pause(GameObject target)
	{
		foreach (iTween tween in TweensOn(target))
		{
			tween.isPaused = true;
			tween.enabled = false;
		}
	}

	/// <summary>Resumes every paused tween on target (not its children).</summary>
	public static void Resume(GameObject target)
	{
		foreach (iTween tween in TweensOn(target))
		{
			tween.isPaused = false;
			tween.enabled = true;
		}
	}

	/// <summary>Stops every tween on target (not its children) and removes them.</summary>
	public static void Stop(GameObject target)
	{
		foreach (iTween tween in TweensOn(target))
		{
			tween.End();
		}
	}
}
