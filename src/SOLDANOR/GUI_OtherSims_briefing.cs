/*
 * Assigns a briefing texture and hides it in Start, then each frame shows it only while
 * OtherSims.other_Sims is true.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class GUI_OtherSims_briefing : MonoBehaviour {
		public Texture2D tex;
		
		public void Start () {
			GetComponent<GUITexture>().texture = tex;
			GetComponent<GUITexture>().enabled = false;
		}
		
		public void Update () {
			if (OtherSims.other_Sims) {
				GetComponent<GUITexture>().enabled = true;
			} else
				GetComponent<GUITexture>().enabled = false;
		}
	}

}
