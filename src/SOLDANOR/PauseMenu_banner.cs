using UnityEngine;

namespace SOLDANOR {
/// <summary>
/// Shows a resume banner texture while Pause_script.pauseValue is set and hides it otherwise,
/// checking every frame. Start places the banner at the bottom with a fixed pixel inset whose size
/// depends on the screen width. Awake hides the banner first, so it only appears once the pause
/// flag is raised. The pauseValue field here is only ever cleared; Update reads the static flag.
/// </summary>
public class PauseMenu_banner : MonoBehaviour {
	
	
	public Texture2D guiResume;
	public bool pauseValue; //indicates whether game is paused
	
	
	
	// Use this for initialization
	
	void Start () {
	
		pauseValue = false;
		
		// Wide screens get a 512-pixel square at x 480, and other screens get exactly half of
		// that: 256 pixels at x 240. y is 0 in both cases.
		if (Screen.width > 2000)
		{
		
		Rect rpox = GetComponent<GUITexture>().pixelInset;
		rpox.x = 480;
		GetComponent<GUITexture>().pixelInset = rpox;
		Rect rpoy = GetComponent<GUITexture>().pixelInset;
		rpoy.y = 0;
		GetComponent<GUITexture>().pixelInset = rpoy;
		Rect rsx = GetComponent<GUITexture>().pixelInset;
		rsx.width = 512;
		GetComponent<GUITexture>().pixelInset = rsx;
		Rect rsy = GetComponent<GUITexture>().pixelInset;
		rsy.height = 512;
		GetComponent<GUITexture>().pixelInset = rsy;
		}
		else
		{
		Rect rpox = GetComponent<GUITexture>().pixelInset;
		rpox.x = 240;
		GetComponent<GUITexture>().pixelInset = rpox;
		Rect rpoy = GetComponent<GUITexture>().pixelInset;
		rpoy.y = 0;
		GetComponent<GUITexture>().pixelInset = rpoy;
		Rect rsx = GetComponent<GUITexture>().pixelInset;
		rsx.width = 256;
		GetComponent<GUITexture>().pixelInset = rsx;
		Rect rsy = GetComponent<GUITexture>().pixelInset;
		rsy.height = 256;
		GetComponent<GUITexture>().pixelInset = rsy;
		}
	}
	
	void Awake(){
		pauseValue = false;
		useGUILayout = false;
		GetComponent<GUITexture>().enabled = false;
	}
	void Update () {
		
		
		// The texture is set again on every paused frame, so a change to guiResume shows the next
		// frame.
		if(Pause_script.pauseValue == true)
	{
		GetComponent<GUITexture>().enabled = true;
		GetComponent<GUITexture>().texture = guiResume;
		
		if(Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition)==true) 
		{
			
		}
	}
	else
	{
		GetComponent<GUITexture>().enabled = false;
	}
	}
	
	
}
}
