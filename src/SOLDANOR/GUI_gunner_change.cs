/*
 * View-change button shown only when unpaused, in FLIR view and not crashed. ChangePilot flips the
 * static click flag, and Delay clears it again after 0.05 seconds when run as a coroutine.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{
	public class GUI_gunner_change : MonoBehaviour {
		public static bool click = false;
		public Sprite pilot_change_tex;
		
		public void Start () {
			GetComponent<UnityEngine.UI.Image>().sprite = pilot_change_tex;
			GetComponent<UnityEngine.UI.Image> ().enabled = true;
		}
		
		public void Update () {
			if (!Pause_script.pauseValue) {
				if (Flir_script.inFlir && !helicopter_script.crashedHelicopter) {
					GetComponent<UnityEngine.UI.Image> ().enabled = true;
				} else
					GetComponent<UnityEngine.UI.Image> ().enabled = false;
			} else
				GetComponent<UnityEngine.UI.Image> ().enabled = false;
		}
		
		/// <summary>
		/// Each call inverts click, so two calls in a row bring it back to false.
		/// </summary>
		public void ChangePilot () {
			if (!click) {
				click = true;
			} else
				click = false;
		}
		
		//We have to do this or GUI will be clicked multiple times
		public IEnumerator Delay () {
			yield return new WaitForSeconds (0.05f);
			click = false;
			yield return null;
		}
	}
}
