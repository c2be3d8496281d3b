/*
 * Indicator Image hidden in FLIR view and otherwise tinted each frame from the static ready flag:
 * ready restores the colour cached in Awake, not ready tints it semi-transparent red.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class GUI_v22_bar_kontrolka : MonoBehaviour {
		public static bool ready = false;
		
		// Private memeber data
		private Color defaultColor;
		
		public void Awake () {
			GetComponent<UnityEngine.UI.Image> ().enabled = true;
			// Cache the default color
			defaultColor = GetComponent<UnityEngine.UI.Image> ().color;
			// Resetting ready here means the indicator starts red on each load.
			ready = false;
		}
		
		public void Update () {
			if (Flir_script.inFlir) {
				GetComponent<UnityEngine.UI.Image> ().enabled = false;
			} else {
				GetComponent<UnityEngine.UI.Image> ().enabled = true;
				if (ready) {
					ChangeColorGreen ();
				} else
					ChangeColorRed ();
			}
		}
		
		public void ChangeColorGreen () {
			GetComponent<UnityEngine.UI.Image> ().color = defaultColor;
		}
		
		public void ChangeColorRed () {
			// Alpha 0.7 leaves the bar partly see-through while red.
			GetComponent<UnityEngine.UI.Image> ().color = new Color (1, 0, 0, 0.7f);
		}
	}
}
