/*
 * Map hint shown while the ground hit distance exceeds 50 and hidden otherwise; once the static
 * showGUI is true it destroys its own GameObject 0.2 seconds later.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{
	public class GUI_map_note : MonoBehaviour {
		public static bool showGUI = false;
		public Texture2D GUI_tex;
		public int number;
		
		public void Start () {
			Rect inset = GetComponent<GUITexture>().pixelInset;
			// Above 2000 pixels wide the inset is 1024 by 512, below 2000 it is 512 by 256; a
			// width of exactly 2000 keeps the existing inset.
			if (Screen.width > 2000) {
				inset.x = -512f;
				inset.y = +280f;
				inset.width = 1024;
				inset.height = 512;
				GetComponent<GUITexture>().pixelInset = inset;
			} else if (Screen.width < 2000) {
				inset.x = -256f;
				inset.y = +140f;
				inset.width = 512;
				inset.height = 256;
				GetComponent<GUITexture>().pixelInset = inset;
			} 
			
			
			GetComponent<GUITexture>().enabled = false;
			showGUI = false;
		}
		
		public void Update () {
			if (Dashboard_Gauges_Script.groundHit.distance > 50f) {
				
				GetComponent<GUITexture>().texture = GUI_tex;
				GetComponent<GUITexture>().enabled = true;
				if (showGUI) {
					// This runs every frame while showGUI stays true, so several DestroyGUI
					// coroutines can start before the object goes.
					StartCoroutine (DestroyGUI ());
				}
			
			} else
				GetComponent<GUITexture>().enabled = false;
		}
		
		public IEnumerator DestroyGUI () {
			yield return new WaitForSeconds (0.2f);
			Destroy(gameObject);
		}
	}
}
