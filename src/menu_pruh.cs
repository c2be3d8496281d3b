/*
 * Shows this GUITexture only when the screen is exactly 1136 pixels wide, and hides it at any
 * other width.
 */
using UnityEngine;

public class menu_pruh : MonoBehaviour {
	// Use this for initialization
	public void Start () {
		float width = GetComponent<GUITexture>().pixelInset.width;
		float height = GetComponent<GUITexture>().pixelInset.height;
		
		if(Screen.width == 1136){
			GetComponent<GUITexture>().enabled = true;
		}else{
			GetComponent<GUITexture>().enabled = false;
		}
	}
}
