/*
 * Shows the guiTurnOff prompt after landing in the refuel zone. Awake clears
 * Refuel_Script.inRefuelCollider and both flags; while inside the collider, touching down (ground
 * distance under 1) without a crash sets landed and starts Delay, and leaving the collider hides
 * the texture.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{
	public class GUI_turnoff_engine : MonoBehaviour {
		
		public static bool showGui;
		public static bool landed;
		public Texture2D guiTurnOff;
		public AudioSource beepSound;
		
		public void Awake () {
			Refuel_Script.inRefuelCollider = false;

			
			useGUILayout = false;
			GetComponent<GUITexture>().enabled = false;
			showGui = false;
			landed = false;
		}
		
		public void Update () {
			if (Refuel_Script.inRefuelCollider) {
				// landed is only reset in Awake, so Delay starts at most once per load.
				if (Dashboard_Gauges_Script.groundHit.distance < 1 && !helicopter_script.crashedHelicopter && !landed) {
					landed = true;
					StartCoroutine (Delay ());
					
				}
			} else
				GetComponent<GUITexture>().enabled = false;
		}
		
		public IEnumerator Delay () {
			yield return new WaitForSeconds (1);

			beepSound.Play ();
			GetComponent<GUITexture>().enabled = true;
			GetComponent<GUITexture>().texture = guiTurnOff;
			showGui = true;
			yield return null;
			// refuelReady is checked one frame after the prompt appears: if set, it hides at once,
			// otherwise it stays five seconds.
			if (Refuel_Script.refuelReady) {
				GetComponent<GUITexture>().enabled = false;
				showGui = false;
			} else {
				yield return new WaitForSeconds (5);
				GetComponent<GUITexture>().enabled = false;
				showGui = false;
				yield return null;
			}
		}
		
		/// <summary>
		/// TrainDelay repeats the beep and display but neither touches showGui nor checks
		/// refuelReady.
		/// </summary>
		public IEnumerator TrainDelay () {
			yield return new WaitForSeconds (1);

			beepSound.Play ();
			GetComponent<GUITexture>().enabled = true;
			GetComponent<GUITexture>().texture = guiTurnOff;
			yield return null;
			yield return new WaitForSeconds (5);
			GetComponent<GUITexture>().enabled = false;
			yield return null;
		}
		
	}
}
