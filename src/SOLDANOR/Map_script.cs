/*
 * Finds the minimap and minimapMFD objects in Awake and hides the minimap; each frame the minimap
 * is active only when showMap is set, the game is unpaused and the third-person view is on.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Map_script : MonoBehaviour {
		public static bool showMap;
		public GameObject camera_map;
		public GameObject camera_map_MFD;
		
		public void Awake () {
			camera_map = GameObject.Find ("minimap");	
			camera_map_MFD = GameObject.Find ("minimapMFD");
			camera_map.active = false;
			showMap = false;
		}
		
		public void Update () {
			// GameObject.Find gives null when minimapMFD is absent, so this guard skips it then.
			if (camera_map_MFD != null) {
				if (!Flir_script.inThird) {
					camera_map_MFD.active = true;
				} else
					camera_map_MFD.active = true;
			}
			if (showMap && !Pause_script.pauseValue && Flir_script.inThird) {
				camera_map.active = true;
			} else
				camera_map.active = false;
		}
	}
}
