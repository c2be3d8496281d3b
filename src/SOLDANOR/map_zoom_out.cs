/*
 * Minimap zoom-out button, shown under the same pause, map and view conditions as the zoom-in
 * button.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR {
	public class map_zoom_out : MonoBehaviour {
		public void Start (){
			GetComponent<Image> ().enabled = false;
		}
		
		public void MapZoomOut(){
			// Grows by 500 while the size is below 3000: 2500 becomes 3000 and then stops, while
			// 2800 would become 3300.
			if(GameObject.Find ("minimap").GetComponent<Camera>().orthographicSize < 3000){
				GameObject.Find ("minimap").GetComponent<Camera>().orthographicSize += 500;
			}
		}
		
		public void LateUpdate(){
			if(!Pause_script.pauseValue){
				if(Map_script.showMap && Flir_script.inThird){
					GetComponent<Image> ().enabled = true;
				}
				else{
					GetComponent<Image> ().enabled = false;
				}
			}else{
				GetComponent<Image> ().enabled = false;
			}
		}
	}
}
