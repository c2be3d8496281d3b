/*
 * Runs a touch button that toggles the static inGun flag, and each frame activates GunCamera to
 * match that flag. Awake resets the flag and sets the texture, and Start places the button
 * according to screen width. Update leaves gun view after a crash and hides the button while
 * paused or crashed.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Flir_script_gun : MonoBehaviour {
		public Texture2D cameraBtn;
		public static bool inGun;
		public GameObject GunCamera;
		public static float currentDistance;
		public bool camIcon;
		public static bool FlirPossible; 

		
		public void Start ()
		{
			// Screens wider than 2000 pixels get a 200 by 200 inset at (840, -760); all others get
			// 100 by 100 at (420, -280). pixelInset returns a Rect copy, so each field is set on
			// that copy and written back.
			if (Screen.width > 2000) {
				Rect temp = GetComponent<GUITexture>().pixelInset;
				temp.x = 840f;
				GetComponent<GUITexture>().pixelInset = temp;
				
				Rect temp1 = GetComponent<GUITexture>().pixelInset;
				temp1.y = -760f;
				GetComponent<GUITexture>().pixelInset = temp1;
				
				Rect temp2 = GetComponent<GUITexture>().pixelInset;
				temp2.width = 200f;
				GetComponent<GUITexture>().pixelInset = temp2;
				
				Rect temp3 = GetComponent<GUITexture>().pixelInset;
				temp3.height = 200f;
				GetComponent<GUITexture>().pixelInset = temp3;
			} else {
				Rect temp = GetComponent<GUITexture>().pixelInset;
				temp.x = 420f;
				GetComponent<GUITexture>().pixelInset = temp;
				
				Rect temp1 = GetComponent<GUITexture>().pixelInset;
				temp1.y = -280f;
				GetComponent<GUITexture>().pixelInset = temp1;
				
				Rect temp2 = GetComponent<GUITexture>().pixelInset;
				temp2.width = 100f;
				GetComponent<GUITexture>().pixelInset = temp2;
				
				Rect temp3 = GetComponent<GUITexture>().pixelInset;
				temp3.height = 100f;
				GetComponent<GUITexture>().pixelInset = temp3;
			}
		}

		public void Awake () {
			useGUILayout = false;
			inGun = false;
			camIcon = true; 
			AudioListener.volume = 1f;
			GetComponent<GUITexture>().enabled = true;
			GetComponent<GUITexture>().texture = cameraBtn;
		}
		
		public void Update () {
			if (inGun) {
				GunCamera.active = true;

				if (helicopter_script.crashedHelicopter) {
					// GunCamera is then switched off on the next frame by the else branch.
					inGun = false;
				}

			} else {
				GunCamera.active = false;
			}
			if (!Pause_script.pauseValue && !helicopter_script.crashedHelicopter) {
				GetComponent<GUITexture> ().enabled = true;
				foreach (Touch finger in Input.touches){
					if (finger.phase == TouchPhase.Began) {
						// Each began touch on the button flips inGun, so two such touches in one
						// frame cancel out.
						if (GetComponent<GUITexture>().HitTest(finger.position)){
							if (!inGun){
								inGun = true;
							} else {
								inGun = false;
							}
						}
					}
				}
			} else {
				GetComponent<GUITexture>().enabled = false;
			}
		}
	}
}
