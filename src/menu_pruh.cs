using UnityEngine;

public class menu_pruh : MonoBehaviour {
	// Use this for initialization
	public void Start () {
		float viewportWidth = 0;
		float viewportHeight = 0;
		viewportWidth = GetComponent<GUITexture>().pixelInset.width;
		viewportHeight = GetComponent<GUITexture>().pixelInset.height;
		
		// The strip is shown only when the screen is exactly 1136 pixels wide.
		if(Screen.width == 1136){
			GetComponent<GUITexture>().enabled = true;
		}else{
			GetComponent<GUITexture>().enabled = false;
		}
	}
}
