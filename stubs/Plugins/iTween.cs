// Stand-in for the iTween tweening plug-in: an iTween component is one tween on its object. The
// scene (here: the host or a test) adds it; the scripts only call the static Pause, Resume and Stop
// on a GameObject's tweens, so a tween here only keeps whether it runs and whether it is paused.
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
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

	private void End()
	{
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
			if (tween.gameObject == target)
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
