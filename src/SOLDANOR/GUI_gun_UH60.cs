/*
 * Gun button whose GunStart and GunStop set and clear the static shooting flag; Awake shows the
 * sprite and clears the flag, and Update hides the button while paused.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class GUI_gun_UH60 : MonoBehaviour {
		public static bool shooting;
		public Sprite tex;
		
		public void Awake () {
			GetComponent<UnityEngine.UI.Image> ().sprite = tex;
			GetComponent<UnityEngine.UI.Image>().enabled = true;
			shooting = false;
		}
		
		public void GunStart () {
			if (!shooting) {
				shooting = true;
			}
		}
		
		public void GunStop () {
			if (shooting) {
				shooting = false;
			}
		}
		
		public void Update () {
			if (Pause_script.pauseValue) {
				GetComponent<UnityEngine.UI.Image>().enabled = false;
			} else {
				GetComponent<UnityEngine.UI.Image>().enabled = true;
			}
		}
	}
}
