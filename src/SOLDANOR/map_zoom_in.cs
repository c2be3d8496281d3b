/*
 * Minimap zoom-in button, shown only when the game is unpaused and the map is open in third-person
 * view.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR {
	public class map_zoom_in : MonoBehaviour {
		
		public void Start (){
			GetComponent<Image> ().enabled = false;
		}
		
		public void Map_ZoomIn(){
			// Zooms in by steps of 500 with a floor: 1500 goes to 1000, then to 500, and 500 stays
			// because it is not above 500.
			if(GameObject.Find ("minimap").GetComponent<Camera>().orthographicSize > 500){
				GameObject.Find ("minimap").GetComponent<Camera>().orthographicSize -= 500;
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
