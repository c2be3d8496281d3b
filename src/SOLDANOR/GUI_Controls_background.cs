/*
 * Sizes a centred controls background texture for the screen, then shows it only while free flight
 * is on.
 */
using UnityEngine;

namespace SOLDANOR{
public class GUI_Controls_background : MonoBehaviour {
	public Texture2D tex;
	
	public void Start () {
		Vector2 size;
		Rect inset = GetComponent<GUITexture>().pixelInset;
		// Screens wider than 2000 pixels get a 1024 square inset at -512,-512, centred on the
		// anchor; all others get 512 at -256,-256.
		if(Screen.width > 2000){
			size.x = 1024;
			size.y = 1024;
			inset.x = -512;
			inset.y = -512;
			inset.width = size.x;
			inset.height = size.y;
		}else{
			size.x = 512;
			size.y = 512;
			inset.x = -256;
			inset.y = -256;
			inset.width = size.x;
			inset.height = size.y;
		}
		GetComponent<GUITexture>().pixelInset = inset;
		
			GetComponent<GUITexture>().texture = tex;
			// Starts hidden; Update sets visibility every frame from ControlsInfo.freeflight.
			GetComponent<GUITexture>().enabled = false;
	}
	
	// Update is called once per frame
	public void Update () {
		if(ControlsInfo.freeflight){
			GetComponent<GUITexture>().enabled = true;
		}else{
			GetComponent<GUITexture>().enabled = false;
		}
	}
}}
