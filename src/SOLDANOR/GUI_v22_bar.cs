/*
 * Keeps this bar Image visible except while Flir_script.inFlir is true, when it is hidden each
 * frame.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class GUI_v22_bar : MonoBehaviour {

		public void Awake () {
			GetComponent<UnityEngine.UI.Image> ().enabled = true;
		}

		public void Update () {
			if (Flir_script.inFlir) {
				GetComponent<UnityEngine.UI.Image> ().enabled = false;
			} else
				GetComponent<UnityEngine.UI.Image> ().enabled = true;
		}
		
	}
}
