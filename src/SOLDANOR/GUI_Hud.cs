/*
 * Cockpit HUD overlay whose GUITexture shows only while in the cockpit with the map closed, the
 * helicopter not crashed and the game not over. A press on the overlay toggles the static greenHud
 * flag between the normal and red textures, and Delay does the same toggle after a quarter second.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{
	public class GUI_Hud : MonoBehaviour {
		public Texture2D hud;
		public Texture2D hudRed;
		public static bool greenHud;
		public static bool fingerOnHud;
		
		public void Awake () {
			useGUILayout = false;
			GetComponent<GUITexture>().enabled = false;
			greenHud = true;
			fingerOnHud = false;
		}
		
		public void Update () {
			if (Flir_script.inCockpit && !Map_script.showMap) {
				if (!helicopter_script.crashedHelicopter && !GUI_GameOver.gameOver) {
					GetComponent<GUITexture>().enabled = true;
					// Each frame puts back the hud texture while greenHud is true, so the red
					// texture stays only while greenHud is false.
					if (greenHud) {
						GetComponent<GUITexture>().texture = hud;
					}
					
					// HitTest against the mouse position limits the toggle to presses that land on
					// the overlay itself.
					if (Input.GetMouseButtonDown (0) && GetComponent<GUITexture>().HitTest(Input.mousePosition)) {
						fingerOnHud = true;
						if (greenHud) {
							GetComponent<GUITexture>().texture = hudRed;
							greenHud = false;
						} else {
							GetComponent<GUITexture>().texture = hud;
							greenHud = true;
						}
					}
					fingerOnHud = false;
				} else
					GetComponent<GUITexture>().enabled = false;
			} else
				GetComponent<GUITexture>().enabled = false;
		}
		
		public IEnumerator Delay () {
			yield return new WaitForSeconds (0.25f);
			if (greenHud) {
				GetComponent<GUITexture>().texture = hudRed;
				greenHud = false;
			} else {
				GetComponent<GUITexture>().texture = hud;
				greenHud = true;
			}
			yield return null;
		}
	}

}
