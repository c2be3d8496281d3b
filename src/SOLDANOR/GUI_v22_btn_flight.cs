/*
 * Button that switches v22_paka.current_mode to 3. A press outside FLIR view, when not already in
 * mode 3, plays v22_packa_audio, then sets mode 3 if rychlostInt exceeds 280, or else plays this
 * object's own audio and flashes tex red for two seconds. Update shows the On sprite only in mode
 * 3 outside FLIR view.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{
	public class GUI_v22_btn_flight : MonoBehaviour {
		public Sprite Off_texture;
		public Sprite On_texture;
		public AudioSource v22_packa_audio;
		private Color defaultColor;
		public UnityEngine.UI.Image tex;
		
		public void Awake () {
			GetComponent<UnityEngine.UI.Image> ().enabled = true;
			GetComponent<UnityEngine.UI.Image> ().sprite = Off_texture;
			// Cache the default color
			defaultColor = tex.color;
		}
		
		public void V22_BTN_FLIGHT () {
			if (!Flir_script.inFlir && v22_paka.current_mode != 3) {
				v22_packa_audio.GetComponent<AudioSource> ().Play ();
				// E.g. rychlostInt 281 switches mode; 280 is refused with the warning sound and
				// red flash.
				if (Dashboard_Gauges_Script.rychlostInt > 280) {
					v22_paka.current_mode = 3;
				} else {
					GetComponent<AudioSource> ().Play ();
					StartCoroutine (ChangeColor ());
				}
			}
		}
		
		public void Update () {
			if (!Flir_script.inFlir) {
				if (v22_paka.current_mode == 3) {
					GetComponent<UnityEngine.UI.Image> ().sprite = On_texture;
				} else
					GetComponent<UnityEngine.UI.Image> ().sprite = Off_texture;
			} else
				GetComponent<UnityEngine.UI.Image> ().sprite = Off_texture;
		}
		
		/// <summary>
		/// Repeated refused presses start overlapping ChangeColor coroutines; each one restores the
		/// colour cached in Awake.
		/// </summary>
		public IEnumerator ChangeColor () {
			tex.color = Color.red;
			yield return new WaitForSeconds (2.0f);
			tex.color = defaultColor;
			yield return null;
		}
	}
}
