/*
 * Button that switches v22_paka.current_mode to 2. A press when not in mode 2 plays
 * v22_packa_audio, then sets mode 2 if rychlostInt is below 400, or else plays this object's own
 * audio and flashes tex red for two seconds. Update shows the On sprite only in mode 2 outside
 * FLIR view.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{
	public class GUI_v22_btn_tq : MonoBehaviour {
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
		
		public void V22_BTN_TO () {
			// Unlike the flight button, a press here is accepted even in FLIR view.
			if (v22_paka.current_mode != 2) {
				v22_packa_audio.GetComponent<AudioSource> ().Play ();
				// E.g. rychlostInt 399 switches mode; 400 is refused.
				if (Dashboard_Gauges_Script.rychlostInt < 400) {
					v22_paka.current_mode = 2;
				} else {
					GetComponent<AudioSource> ().Play ();
					StartCoroutine (ChangeColor ());
				}
			}
		}
		
		public void Update () {
			if (!Flir_script.inFlir) {
				if (v22_paka.current_mode == 2) {
					GetComponent<UnityEngine.UI.Image> ().sprite = On_texture;
				} else
					GetComponent<UnityEngine.UI.Image> ().sprite = Off_texture;
			} else
				GetComponent<UnityEngine.UI.Image> ().sprite = Off_texture;
		}
		
		public IEnumerator ChangeColor () {
			tex.color = Color.red;
			yield return new WaitForSeconds (2.0f);
			tex.color = defaultColor;
			yield return null;
		}
	}
}
