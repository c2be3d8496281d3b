/*
 * While Flir_script.inFlir holds, each GUI_flir_change.click pulse snaps this object to
 * gun_cam_point or back to origPosition, switching on the clicked flag. The flag flips 0.1 s after
 * the snap, so every frame of the click pulse repeats the same snap and starts another coroutine.
 */
using System.Collections;
using UnityEngine;

namespace SOLDANOR;

public class Chinook_changeCam : MonoBehaviour
{
	public bool clicked;

	public GameObject origPosition;

	public GameObject gun_cam_point;

	public float speed = 0.5f;

	public void Awake()
	{
		// Moves the origPosition object to where this object starts, so the toggle has a point to
		// return to.
		origPosition.transform.position = gameObject.transform.position;
		gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, origPosition.transform.position, Time.deltaTime * speed);
	}

	public void Update()
	{
		if (!Flir_script.inFlir || !GUI_flir_change.click)
		{
			return;
		}
		if (!clicked)
		{
			transform.position = gun_cam_point.transform.position;
			StartCoroutine(goForward());
		}
		else
		{
			transform.position = origPosition.transform.position;
			StartCoroutine(goBackward());
		}
	}

	public IEnumerator goForward()
	{
		yield return new WaitForSeconds(0.1f);
		clicked = true;
		yield return null;
	}

	public IEnumerator goBackward()
	{
		yield return new WaitForSeconds(0.1f);
		clicked = false;
		yield return null;
	}
}
