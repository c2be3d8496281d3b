/*
 * Pause-menu quit button: its Image shows the quit sprite only while Pause_script.pauseValue is
 * true, and Quit_BTN stores whether a mission object exists in the freeflight preference before
 * loading temp_scene_menu.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class GUI_guit : MonoBehaviour {
		
		public Sprite guiQuit;
		public static GameObject mission_GO = null;
		
		public void Start () {
			Pause_script.pauseValue = false;
		}
		
		public void Awake () {

			Pause_script.pauseValue = false;
			GetComponent<UnityEngine.UI.Image> ().enabled = false;
			// GameObject.Find returns null when no object named mission_GO exists; Quit_BTN then
			// stores freeflight as 1, otherwise 0.
			mission_GO = GameObject.Find ("mission_GO");
		}

		//Sends the player back home to mainmenu
		public void Quit_BTN () {
			if (mission_GO != null) {
				PlayerPrefs.SetInt ("freeflight", 0);
			} else {
				PlayerPrefs.SetInt ("freeflight", 1);
			
			}
			// Both branches load the same scene and clear crashedHelicopter.
			if (Resolution_script.lowRes || Screen.width < 1000) {
				Application.LoadLevel ("temp_scene_menu");
				helicopter_script.crashedHelicopter = false;
			} 
			else {
				Application.LoadLevel ("temp_scene_menu");
				helicopter_script.crashedHelicopter = false;
			}
		}
		
		public void Update () {
			if (Pause_script.pauseValue) {
				GetComponent<UnityEngine.UI.Image> ().enabled = true;
				GetComponent<UnityEngine.UI.Image> ().sprite = guiQuit;
			}
			else
				GetComponent<UnityEngine.UI.Image> ().enabled = false;
		}
	}
}
