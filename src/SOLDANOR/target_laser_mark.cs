/*
 * Marks up to three laser targets on the FLIR view. Update, when Laser_only is set, projects each
 * assigned target through FlirCamera into static screen positions. OnGUI draws cTexture at each
 * position whose GUI_target_switch flag is marked, but only while Flir_script.inFlir is true.
 */
using UnityEngine;

namespace SOLDANOR{
	public class target_laser_mark : MonoBehaviour {

		/// <summary>
		/// These are static, so every instance shares them and each Start clears them.
		/// </summary>
		public static bool target1 = false;
		public static bool target2 = false;
		public static bool target3 = false;
		
		
		public  Texture cTexture;
		
		public Camera FlirCamera;

		/// <summary>
		/// These are static and written only in Update, so OnGUI reads the positions from the
		/// latest frame. A position keeps its old value while its transform is null.
		/// </summary>
		public static Vector3 screenPos1;
		public static Vector3 screenPos2;
		public static Vector3 screenPos3;
		
		public int yOffset;
		public int xOffset;
		
		
		public bool Laser_only;
		
		public Transform targetPos1;
		public Transform targetPos2;
		public Transform targetPos3;
		
		
		
		public void Start() {
			
			target1 = false;
			target2 = false;
			target3 = false;
				
		}
		
		public void Update() {
			if (Laser_only) {
				
				if (targetPos1 != null) {
					
					screenPos1 = FlirCamera.WorldToScreenPoint (targetPos1.position);
				}
				
				if (targetPos2 != null) {
					
					screenPos2 = FlirCamera.WorldToScreenPoint (targetPos2.position);
				}
				
				if (targetPos3 != null) {
					
					screenPos3 = FlirCamera.WorldToScreenPoint (targetPos3.position);
				}
			}
		}

		public void OnGUI() {

			if (Laser_only && Flir_script.inFlir) {

				if (GUI_target_switch.target1_marked && targetPos1 != null) {
					// A positive z keeps only points in front of the camera, and positive x and y
					// drop points left of or below the screen origin.
					if (screenPos1.x > 0 && screenPos1.y > 0 && screenPos1.z > 0) {
						// Low resolution halves the marker from 100 to 50 pixels square.
						if (Resolution_script.lowRes) {
							// Screen y is flipped for GUI space. xOffset moves the box right and
							// yOffset moves it up.
							GUI.DrawTexture (new Rect (screenPos1.x + xOffset, Screen.height - screenPos1.y - yOffset, 50, 50), cTexture, ScaleMode.ScaleAndCrop, true, 0);
						} else {
							GUI.DrawTexture (new Rect (screenPos1.x + xOffset, Screen.height - screenPos1.y - yOffset, 100, 100), cTexture, ScaleMode.ScaleAndCrop, true, 0);
						}
					}
				}
				if (GUI_target_switch.target2_marked && targetPos2 != null) {
					if (screenPos2.x > 0 && screenPos2.y > 0 && screenPos2.z > 0) {
						if (Resolution_script.lowRes) {
							GUI.DrawTexture (new Rect (screenPos2.x + xOffset, Screen.height - screenPos2.y - yOffset, 50, 50), cTexture, ScaleMode.ScaleAndCrop, true, 0);
						} else {
							GUI.DrawTexture (new Rect (screenPos2.x + xOffset, Screen.height - screenPos2.y - yOffset, 100, 100), cTexture, ScaleMode.ScaleAndCrop, true, 0);
						}
						
						
					}
				}
				if (GUI_target_switch.target3_marked && targetPos3 != null) {
					if (screenPos3.x > 0 && screenPos3.y > 0 && screenPos3.z > 0) {
						if (Resolution_script.lowRes) {
							GUI.DrawTexture (new Rect (screenPos3.x + xOffset, Screen.height - screenPos3.y - yOffset, 50, 50), cTexture, ScaleMode.ScaleAndCrop, true, 0);
						} else {
							GUI.DrawTexture (new Rect (screenPos3.x + xOffset, Screen.height - screenPos3.y - yOffset, 100, 100), cTexture, ScaleMode.ScaleAndCrop, true, 0);
						}
						
						
					}
				}
			}
		}
		
		
		
		
		
		
	}
}
