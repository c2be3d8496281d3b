using UnityEngine;

namespace SOLDANOR {
/// <summary>
/// Makes a GUI texture a toggle button for the static modeOn flag, hidden while FLIR is on. Start
/// clears the flag and sets the button size by screen width. Each frame, Update shows texOn or
/// texOff to match the flag, and a left press inside the texture plays the AudioSource and flips
/// the flag. The new texture appears on the next frame.
/// </summary>
public class planeMode : MonoBehaviour {
	
	

	public Texture2D texOn;
	public Texture2D texOff;
	
	public static bool modeOn = false;
	
	// Use this for initialization
	void Start () {
		
		
		modeOn = false;
		
			// Wide screens get a 160-pixel square and others 80, so the button keeps roughly the
			// same share of the screen.
			if (Screen.width > 2000)
		{
		Rect rsx = GetComponent<GUITexture>().pixelInset;
		rsx.width = 160;
		GetComponent<GUITexture>().pixelInset = rsx;
		Rect rsy = GetComponent<GUITexture>().pixelInset;
		rsy.height = 160;
		GetComponent<GUITexture>().pixelInset = rsy;
	}
	else
	{
		Rect rsx = GetComponent<GUITexture>().pixelInset;
		rsx.width = 80;
		GetComponent<GUITexture>().pixelInset = rsx;
		Rect rsy = GetComponent<GUITexture>().pixelInset;
		rsy.height = 80;
		GetComponent<GUITexture>().pixelInset = rsy;
	}
		
	
	}
	
	void Awake()
	{
	// Showing texOff at Awake matches the off state that Start sets.
	GetComponent<GUITexture>().enabled = true;
	
	GetComponent<GUITexture>().texture = texOff;
	
	}
	
	// Update is called once per frame
	void Update (){
		
		if(Flir_script.inFlir == false)
		{
		GetComponent<GUITexture>().enabled = true;
		
		// Only one branch runs each frame, so a single press flips the flag only once.
		if(modeOn == true)
		{
		GetComponent<GUITexture>().texture = texOn;
			
			if(Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition)==true)
	    {
			
			GetComponent<AudioSource>().Play();
			modeOn = false;
		}
		
		}
		else
		{
		GetComponent<GUITexture>().texture = texOff;
		
			if(Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition)==true)
	    {
			
		GetComponent<AudioSource>().Play();
			modeOn = true;
		}
		
		}
				
	}
	else
	{
		GetComponent<GUITexture>().enabled = false;
	}
	
	}
}
}
