using UnityEngine;

namespace SOLDANOR {
/// <summary>
/// Puts a full-screen pause overlay in place and drives game time and audio from
/// Pause_script.pauseValue. Start sizes the pixel inset to cover the screen and centres it on the
/// object's position. Update runs each frame: while the flag is set, timeScale is 0, audio is
/// paused and the overlay shows guiResume; otherwise time runs at 1, audio plays and the overlay is
/// hidden. Awake unpauses audio and hides the overlay before the first frame.
/// </summary>
public class PauseMenu_script : MonoBehaviour {
	
	public Texture2D guiResume;
	public bool pauseValue; //indicates whether game is paused
	
	
	
	// Use this for initialization
	
	void Start () {
	
		pauseValue = false;
		
		// The listed widths share one layout unless the height is 1536, which gets a wider special
		// case.
		if (Screen.width > 2000 || Screen.width == 1920 || Screen.width == 1334  || Screen.width == 2732)
		{
			if (Screen.height == 1536)
			{
				// At height 1536 the overlay is 1.1 times the screen width with a fixed left edge
				// at -1228; for a 2048 width that is 2252.8 pixels, ending about 1024.8 right of
				// centre.
				Rect rsx = GetComponent<GUITexture>().pixelInset;
			    rsx.width = Screen.width*1.1f;
			    GetComponent<GUITexture>().pixelInset = rsx;
			
		    	Rect rsy = GetComponent<GUITexture>().pixelInset;
			    rsy.height =  Screen.height;
			    GetComponent<GUITexture>().pixelInset = rsy;
				
				Rect rpox = GetComponent<GUITexture>().pixelInset;
			    rpox.x = -1228;
			    GetComponent<GUITexture>().pixelInset = rpox;
				
				Rect rpoy = GetComponent<GUITexture>().pixelInset;
			    rpoy.y = -(Screen.height/2);
			    GetComponent<GUITexture>().pixelInset = rpoy;
				
			}
		else
		{
		Rect rsx = GetComponent<GUITexture>().pixelInset;
			rsx.width = Screen.width;
			GetComponent<GUITexture>().pixelInset = rsx;
			
			Rect rsy = GetComponent<GUITexture>().pixelInset;
			rsy.height =  Screen.height;
			GetComponent<GUITexture>().pixelInset = rsy;
			
			Rect rpox = GetComponent<GUITexture>().pixelInset;
			// Insets are relative to the object's position, so a negative half width and half
			// height centre the rect. For 1334×750 this gives x -667, y -375, 1334×750; integer
			// division rounds odd sizes down.
			rpox.x = -(Screen.width/2);
			GetComponent<GUITexture>().pixelInset = rpox;
			
			Rect rpoy = GetComponent<GUITexture>().pixelInset;
			rpoy.y = -(Screen.height/2);
			GetComponent<GUITexture>().pixelInset = rpoy;
		}
		}
		else
		{
		Rect rsx = GetComponent<GUITexture>().pixelInset;
			rsx.width = Screen.width;
			GetComponent<GUITexture>().pixelInset = rsx;
			
			Rect rsy = GetComponent<GUITexture>().pixelInset;
			rsy.height =  Screen.height;
			GetComponent<GUITexture>().pixelInset = rsy;
			
			Rect rpox = GetComponent<GUITexture>().pixelInset;
			rpox.x = -(Screen.width/2);
			GetComponent<GUITexture>().pixelInset = rpox;
			
			Rect rpoy = GetComponent<GUITexture>().pixelInset;
			rpoy.y = -(Screen.height/2);
			GetComponent<GUITexture>().pixelInset = rpoy;
		}
	}
	
	void Awake(){
		pauseValue = false;
		AudioListener.pause = false;
		useGUILayout = false;
		GetComponent<GUITexture>().enabled = false;
	}
	void Update () {
		
		if(Pause_script.pauseValue == true)
	{
		// With timeScale at 0, Time.deltaTime is 0, so frame-time-based motion and WaitForSeconds
		// stall until the flag clears; Update itself still runs.
		Time.timeScale = 0;
		AudioListener.pause = true;
		GetComponent<GUITexture>().enabled = true;
		GetComponent<GUITexture>().texture = guiResume;
	}
		else {
			// timeScale and audio pause are written every frame in both branches, so they follow
			// the flag directly and resume as soon as it clears.
			Time.timeScale = 1;
			AudioListener.pause = false;	
		GetComponent<GUITexture>().enabled = false;
	}
}
}
}
