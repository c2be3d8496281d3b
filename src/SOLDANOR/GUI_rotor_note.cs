/*
 * Tutorial overlay for the rotor note, shown after the calibrate note is cancelled. Update shows
 * it the first unpaused frame under those conditions and latches guiRotor_clicked; it hides on
 * pause, when ground distance exceeds 1, or when rotor_Velocity equals 0.4, which also sets
 * guiRotor_note_cancel.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{
	public class GUI_rotor_note : MonoBehaviour {
		
		public static bool guiRotor_note_cancel;
		public static bool guiRotor_clicked;
		public Texture2D guiRotor_note;
		
		public void Awake () {
			guiRotor_note_cancel = false;
			guiRotor_clicked = false;
			GetComponent<GUITexture>().enabled = false;
			useGUILayout = false;
		}
		
		public void Update () {
			if (Tutorial.tutorialOn) {
				if (GUI_calibrate_note.calibrateNoteCancel) {
					if (!Pause_script.pauseValue) {
						// The guiRotor_clicked latch stops the note being re-enabled each frame,
						// so once hidden it stays hidden.
						if (!guiRotor_clicked) {
							GetComponent<GUITexture>().enabled = true;
							GetComponent<GUITexture>().texture = guiRotor_note;
							guiRotor_clicked = true;
						}
					} else
						GetComponent<GUITexture>().enabled = false;
					
					if (helicopter_script.rotor_Velocity == 0.4f) {
						guiRotor_clicked = true;
						guiRotor_note_cancel = true;
						GetComponent<GUITexture>().enabled = false;
					} else if (Dashboard_Gauges_Script.groundHit.distance > 1)
						GetComponent<GUITexture>().enabled = false;
				} else
					GetComponent<GUITexture>().enabled = false;
			} else
				GetComponent<GUITexture>().enabled = false;
		}
		
		/// <summary>
		/// Delay shows the note when run as a coroutine, bypassing the guiRotor_clicked latch.
		/// </summary>
		public IEnumerator Delay () {
			yield return new WaitForSeconds (0);
			GetComponent<GUITexture>().enabled = true;
			GetComponent<GUITexture>().texture = guiRotor_note;
			yield return null;
		}
	}

}
