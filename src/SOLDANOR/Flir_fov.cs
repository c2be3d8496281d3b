/*
 * Toggles the FLIR camera between a 20 and a 4 degree field of view, a fivefold zoom, and shows
 * its button image only in FLIR mode.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR
{
	public class Flir_fov : MonoBehaviour {
		public Camera flir_camera;
		public static bool wide;
		public Sprite fov_btn;
		
		public void Awake () {
			
			flir_camera = GameObject.Find("Flir_camera").GetComponent<Camera>();
			GetComponent<Image>().sprite = fov_btn;
			GetComponent<Image>().enabled = false;
			// wide is static and shared by every instance; Awake sets it to match the 20 degree
			// view.
			wide = true;
			flir_camera.fieldOfView = 20f;
		}
		
		public void Zoom_BTN(){
			
			if (wide) {
				flir_camera.fieldOfView = 4f;
				wide = false;
			} else {
				flir_camera.fieldOfView = 20f;
				wide = true;
			}
		}
		public void Update (){
			if (Flir_script.inFlir) {
				GetComponent<Image>().enabled = true;
			}
			else{
				GetComponent<Image>().enabled = false;}
		}
	}
}
