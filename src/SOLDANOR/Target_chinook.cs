/*
 * Draws a 30x30 marker over a target that is more than 400 units away. Update projects the target
 * to the screen through the main or cockpit camera, and OnGUI draws at that point until landing is
 * safe or the mission ends.
 */
using UnityEngine;

namespace SOLDANOR{
	public  class Target_chinook : MonoBehaviour {
		

		public Transform target;
		
		public Texture aTexture;
		public Camera CockpitCamera;
		
		private Vector3 screenPos;
		
		public float dist;
		
		public int yOffset = 20;
		public int xOffset = 20;

		// Update is called once per frame
		public void Update () {
			
			if (target != null) {
				
				dist = Vector3.Distance (target.position, transform.position);
			}
			
			
			if (dist > 400) {
			
				if (Flir_script.inThird) {
					
					screenPos = Camera.main.WorldToScreenPoint (target.position);
				}
				
				else if (Flir_script.inCockpit) {
					
					screenPos = CockpitCamera.WorldToScreenPoint (target.position);
					
				}
			}
			
		}
		

		public void OnGUI() {

			if (dist > 400 && trigger_land_chinook.safe == false && !Mission_complete.missionComplete && !Mission_failed.missionFailed) {

				if (screenPos.x > 0 && screenPos.y > 0 && screenPos.z > 0) {

					// GUI y runs down from the top, so screen y is flipped: with height 1080,
					// screenPos.y 300 and yOffset 20, the top edge lands at 760.
					GUI.DrawTexture(new Rect(screenPos.x, Screen.height - screenPos.y - yOffset, 30, 30), aTexture, ScaleMode.ScaleAndCrop, true, 0);
				}
			}
		}
		
		
	}
}
