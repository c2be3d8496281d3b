/*
 * Shows a warning texture while any of three rocket launchers reports fired and showNote is set.
 * Start hides the texture, clears both static flags and sizes the inset by screen width. Delay
 * shows incoming_GUI for ten seconds and then clears showNote. SearchForRocket, when rocket is
 * set, waits one second and looks up spawned rocket clones by name. Both are coroutines and run
 * only through a StartCoroutine call.
 */
using System.Collections;
using UnityEngine;

namespace SOLDANOR
{
	public class incoming_missile : MonoBehaviour
	{
		public void Start()
		{
			GetComponent<GUITexture>().enabled = false;
			showNote = false;
			rocket = false;

			// A width over 2000 doubles the width, height and x; exactly 1920 scales them by 1.69,
			// and exactly 1334 by 1.17, so a 100-pixel width becomes 169 at 1920. Any other width
			// keeps the size. Every branch sets y to 40% of the screen height, which is 432 on a
			// 1080-pixel screen.
			if (Screen.width > 2000)
			{
				// pixelInset returns a copy of the Rect, so each field is changed on a local and
				// written back; assigning to the property's field directly would not compile.
				Rect pixelInset = GetComponent<GUITexture>().pixelInset;
				pixelInset.width = GetComponent<GUITexture>().pixelInset.width * 2f;
				GetComponent<GUITexture>().pixelInset = pixelInset;
				Rect pixelInset2 = GetComponent<GUITexture>().pixelInset;
				pixelInset2.height = GetComponent<GUITexture>().pixelInset.height * 2f;
				GetComponent<GUITexture>().pixelInset = pixelInset2;
				Rect pixelInset3 = GetComponent<GUITexture>().pixelInset;
				pixelInset3.x = GetComponent<GUITexture>().pixelInset.x * 2f;
				GetComponent<GUITexture>().pixelInset = pixelInset3;
				Rect pixelInset4 = GetComponent<GUITexture>().pixelInset;
				pixelInset4.y = Screen.height * 0.4f;
				GetComponent<GUITexture>().pixelInset = pixelInset4;
			}
			else if (Screen.width == 1920)
			{
				Rect pixelInset5 = GetComponent<GUITexture>().pixelInset;
				pixelInset5.width = GetComponent<GUITexture>().pixelInset.width * 1.69f;
				GetComponent<GUITexture>().pixelInset = pixelInset5;
				Rect pixelInset6 = GetComponent<GUITexture>().pixelInset;
				pixelInset6.height = GetComponent<GUITexture>().pixelInset.height * 1.69f;
				GetComponent<GUITexture>().pixelInset = pixelInset6;
				Rect pixelInset7 = GetComponent<GUITexture>().pixelInset;
				pixelInset7.x = GetComponent<GUITexture>().pixelInset.x * 1.69f;
				GetComponent<GUITexture>().pixelInset = pixelInset7;
				Rect pixelInset8 = GetComponent<GUITexture>().pixelInset;
				pixelInset8.y = Screen.height * 0.4f;
				GetComponent<GUITexture>().pixelInset = pixelInset8;
			}
			else if (Screen.width == 1334)
			{
				Rect pixelInset9 = GetComponent<GUITexture>().pixelInset;
				pixelInset9.width = GetComponent<GUITexture>().pixelInset.width * 1.17f;
				GetComponent<GUITexture>().pixelInset = pixelInset9;
				Rect pixelInset10 = GetComponent<GUITexture>().pixelInset;
				pixelInset10.height = GetComponent<GUITexture>().pixelInset.height * 1.17f;
				GetComponent<GUITexture>().pixelInset = pixelInset10;
				Rect pixelInset11 = GetComponent<GUITexture>().pixelInset;
				pixelInset11.x = GetComponent<GUITexture>().pixelInset.x * 1.17f;
				GetComponent<GUITexture>().pixelInset = pixelInset11;
				Rect pixelInset12 = GetComponent<GUITexture>().pixelInset;
				pixelInset12.y = Screen.height * 0.4f;
				GetComponent<GUITexture>().pixelInset = pixelInset12;
			}
			else
			{
				Rect pixelInset13 = GetComponent<GUITexture>().pixelInset;
				pixelInset13.y = Screen.height * 0.4f;
				GetComponent<GUITexture>().pixelInset = pixelInset13;
			}
		}

		public void Update()
		{
			if (raketomet_rotation.fired || raketomet_rotation_short.fired || raketomet_rotation_short_2.fired)
			{
				// Clearing showNote hides the texture even while a launcher still reports fired.
				if (showNote)
				{
					GetComponent<GUITexture>().enabled = true;
				}
				else
				{
					GetComponent<GUITexture>().enabled = false;
				}
			}
			else
			{
				GetComponent<GUITexture>().enabled = false;
			}
		}

		public IEnumerator Delay()
		{
			GetComponent<GUITexture>().enabled = true;
			GetComponent<GUITexture>().texture = incoming_GUI;
			yield return new WaitForSeconds(10f);
			showNote = false;
			GetComponent<GUITexture>().enabled = false;
		}

		public IEnumerator SearchForRocket()
		{
			if (rocket)
			{
				yield return new WaitForSeconds(1f);
				// GameObject.Find returns null when no active object has that name, so each of
				// these fields may stay null.
				rocketClone = GameObject.Find("rocket(Clone)");
				rocketCloneBetterAim = GameObject.Find("rocket better aim(Clone)");
				rocketCloneBetterAimShort = GameObject.Find("rocket better aim short(Clone)");
			}
		}

		public Texture2D incoming_GUI;

		public static bool rocket;

		public static bool showNote = false;

		private GameObject rocket_prefab;

		private GameObject rocketClone;

		private GameObject rocketCloneBetterAim;

		private GameObject rocketCloneBetterAimShort;
	}
}
