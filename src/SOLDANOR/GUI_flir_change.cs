/*
 * Shows an on-screen button only in FLIR view with GearHatch.gearIsOn set and the helicopter not
 * crashed. A press on it raises the static click for 0.05 scaled seconds, the pulse
 * Chinook_changeCam reads. Start sizes the button as a 160-pixel square on screens wider than 2000
 * pixels and as an 80-pixel square on all others, then assigns tex.
 */
using System.Collections;
using UnityEngine;

namespace SOLDANOR;

public class GUI_flir_change : MonoBehaviour
{
	public static bool click;

	public Texture2D tex;

	public void Start()
	{
		if (Screen.width > 2000)
		{
			// pixelInset is a struct, so each edit is copied out, changed and written back. Width
			// and height take two separate round trips.
			Rect pixelInset = GetComponent<GUITexture>().pixelInset;
			pixelInset.width = 160f;
			GetComponent<GUITexture>().pixelInset = pixelInset;
			Rect pixelInset2 = GetComponent<GUITexture>().pixelInset;
			pixelInset2.height = 160f;
			GetComponent<GUITexture>().pixelInset = pixelInset2;
		}
		else if (Screen.width == 1024)
		{
			Rect pixelInset3 = GetComponent<GUITexture>().pixelInset;
			pixelInset3.width = 80f;
			GetComponent<GUITexture>().pixelInset = pixelInset3;
			Rect pixelInset4 = GetComponent<GUITexture>().pixelInset;
			pixelInset4.height = 80f;
			GetComponent<GUITexture>().pixelInset = pixelInset4;
		}
		else
		{
			Rect pixelInset5 = GetComponent<GUITexture>().pixelInset;
			pixelInset5.width = 80f;
			GetComponent<GUITexture>().pixelInset = pixelInset5;
			Rect pixelInset6 = GetComponent<GUITexture>().pixelInset;
			pixelInset6.height = 80f;
			GetComponent<GUITexture>().pixelInset = pixelInset6;
		}
		GetComponent<GUITexture>().texture = tex;
	}

	public void Update()
	{
		if (Flir_script.inFlir && GearHatch.gearIsOn && !helicopter_script.crashedHelicopter)
		{
			GetComponent<GUITexture>().enabled = true;
			// By default, mouse button 0 also reports the first touch on mobile. HitTest checks
			// that the press lies inside the button's screen rectangle.
			if (Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition))
			{
				click = true;
				StartCoroutine(Delay());
			}
		}
		else
		{
			// Presses are tested only in the visible branch, so a hidden button never raises
			// click.
			GetComponent<GUITexture>().enabled = false;
		}
	}

	public IEnumerator Delay()
	{
		// Scaled time: while timeScale is 0, the pulse does not end.
		yield return new WaitForSeconds(0.05f);
		click = false;
		yield return null;
	}
}
