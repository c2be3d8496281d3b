/*
 * Sets the map button's sprite in Awake. Pressing the button sets GUI_map_note.showGUI and toggles
 * Map_script.showMap, and the button is visible only while Flir_script.inThird is true.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR {
	public class Map_Icon : MonoBehaviour {
		public Sprite mapIcon;

		public void Awake(){
			useGUILayout = false;
			GetComponent<Image> ().sprite = mapIcon;
		}
		public void Map_BTN(){
			GUI_map_note.showGUI=true;
			if(!Map_script.showMap){
				Map_script.showMap =true;
			}else{
				Map_script.showMap = false;

			}
		}
		
		public void Update () {
			if(!Flir_script.inThird){
				GetComponent<Image> ().enabled=false;
			}else{
				GetComponent<Image> ().enabled=true;
			}
		}
	}
}
