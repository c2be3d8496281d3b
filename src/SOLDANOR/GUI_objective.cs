/*
 * Objective overlay assigned and hidden in Awake, then shown each frame only while the game is
 * paused.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class GUI_objective : MonoBehaviour {
		
		public Texture2D objective;
		
		public void Awake () {
			GetComponent<GUITexture>().enabled = false;
			GetComponent<GUITexture>().texture = objective;
			useGUILayout = false;
		}
		
		public void Update () {
			if (!Pause_script.pauseValue) {
				GetComponent<GUITexture>().enabled = false;
			} else
				GetComponent<GUITexture>().enabled = true;
		}
	}

}
