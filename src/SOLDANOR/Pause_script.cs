/*
 * Drives the global pause from the static pauseValue. Each frame it sets timeScale and
 * AudioListener.pause to match, and shows this object's Image with the guiResume sprite only while
 * paused. OnApplicationPause sets the flag; Pause_BTN and Delay clear it.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR;

public class Pause_script : MonoBehaviour
{
	public Sprite guiResume;

	public static bool pauseValue;

	public void Start()
	{
		pauseValue = false;
	}

	public void Awake()
	{
		pauseValue = false;
		((Image)GetComponent("Image")).enabled = false;
	}

	public void Pause_BTN()
	{
		pauseValue = false;
	}

	public void Update()
	{
		if (pauseValue)
		{
			Time.timeScale = 0f;
			AudioListener.pause = true;
			((Image)GetComponent("Image")).enabled = true;
			GetComponent<Image>().sprite = guiResume;
		}
		else
		{
			Time.timeScale = 1f;
			AudioListener.pause = false;
			((Image)GetComponent("Image")).enabled = false;
		}
	}

	public IEnumerator Delay()
	{
		// Waits in real time: while pauseValue holds, Update sets timeScale back to 0 each frame.
		Time.timeScale = 1f;
		float resumeAt = Time.realtimeSinceStartup + 0.5f;
		while (Time.realtimeSinceStartup < resumeAt)
		{
			yield return null;
		}
		pauseValue = false;
		yield return null;
	}

	public void OnApplicationPause()
	{
		pauseValue = true;
	}
}
