/*
 * Sizes and centres a background GUITexture by screen width in Start, then shows it each frame
 * only while OtherSims.other_Sims is true.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class GUI_OtherSims_background : MonoBehaviour {
		public Texture2D tex;
		
		public void Start () {
			Rect inset = GetComponent<GUITexture>().pixelInset;
			
			// Width 2436 gets a 1020-wide inset, other widths above 2000 get 1200, and 2000 or
			// less get 600; x is minus half the width to keep it centred, e.g. 600 gives -300.
			if (Screen.width > 2000) {
				if (Screen.width == 2436) {
					inset.x = -510f;
					
					inset.y = -372.3f;
					
					inset.width = 1020f;
					
					inset.height = 1489.2f / 2f;
				} else {
					inset.x = -600f;
					
					inset.y = -438f;
					
					inset.width = 1200f;
					
					inset.height = 1752f / 2f;
				}
			} else {
				inset.x = -300f;
				
				inset.y = -219f;
				
				inset.width = 600f;
				
				inset.height = 876f / 2f;
			}
			GetComponent<GUITexture>().pixelInset = inset;
			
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
