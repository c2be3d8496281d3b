/*
 * Keeps this rotor bar Image visible, hiding it each frame while Flir_script.inFlir is true.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class GUI_rotor_bar : MonoBehaviour {
		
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
