/*
 * Sizes and places a GUITexture from the screen width once at start, then each frame shows it only
 * while Flir_script.inFlir is true.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class GUI_FLIR_heading_frame : MonoBehaviour {
		public void Start()
		{
			Rect inset = GetComponent<GUITexture>().pixelInset;
			// Widths 2732 and 2436 get exact boxes, and any other width above 2000 gets the 400 by
			// 140 box.
			if(Screen.width > 2000)
			{
				if (Screen.width == 2732)
				{
					inset.x = -266.8f;
					inset.y = -893.78f;
					inset.width = 533.6f;
					inset.height = 186.76f;
				}
				else if (Screen.width == 2436)
				{
					inset.x = -170f;
					inset.y = -493;
					inset.width = 340f;
					inset.height = 119;
				}
				else
				{
					inset.x = -200f;
					inset.y = -670f;
					inset.width = 400f;
					inset.height = 140;
				}
			}
			else if(Screen.width == 1920)
			{
				inset.x = -100f;
				inset.y = -465f;
				inset.width = 200f;
				inset.height = 70f;	
			}
			else
			{
				// Every width up to 2000 other than 1920 falls here.
				inset.x = -100f;
				inset.y = -335f;
				inset.width = 200f;
				inset.height = 70f;
			}
			// Rect is a struct, so the edited copy must be assigned back to take effect.
			GetComponent<GUITexture>().pixelInset = inset;
		}
		
		
		public void Update () 
		{
			if(Flir_script.inFlir) 
			{
				GetComponent<GUITexture>().enabled = true;
			}
			else
			{
				GetComponent<GUITexture>().enabled = false;
			}
		}
	}
}
