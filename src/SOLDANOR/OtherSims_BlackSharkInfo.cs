using UnityEngine;

namespace SOLDANOR {
/// <summary>
/// Turns a GUI texture into a link button for another app's store page. Start scales the pixel
/// inset by a factor chosen from the screen width, and Awake assigns the button texture before
/// Start runs. Update responds only while OtherSims.other_Sims is set, and a left press inside the
/// texture opens one of two store links.
/// </summary>
public class OtherSims_BlackSharkInfo : MonoBehaviour {

	
	public Texture2D btn;
	
	
	void Start () {
	
		float width = GetComponent<GUITexture>().pixelInset.width;
		float height = GetComponent<GUITexture>().pixelInset.height;
		
		
		// Sizes are scaled from the inset set in the editor; widths not matched below keep it as
		// it is.
		if ( (Screen.width) > 2000)
		{
			// A width of 2436 scales by 1.7 and leaves the position as it is; other widths above
			// 2000 double the size.
			if ( (Screen.width) == 2436)
			{
				Rect rsx = GetComponent<GUITexture>().pixelInset;
				rsx.width = width*1.7f;
				GetComponent<GUITexture>().pixelInset = rsx;
				
				Rect rsy = GetComponent<GUITexture>().pixelInset;
				rsy.height =  height*1.7f;
				GetComponent<GUITexture>().pixelInset = rsy;
			}
			else
			{
			Rect rsx = GetComponent<GUITexture>().pixelInset;
			rsx.width = width*2f;
			GetComponent<GUITexture>().pixelInset = rsx;
			
			Rect rsy = GetComponent<GUITexture>().pixelInset;
			rsy.height =  height*2f;
			GetComponent<GUITexture>().pixelInset = rsy;
			
			
			// On wide screens other than 2436 the button moves to viewport position 0.37, 0.6,
			// above a matching button that uses 0.47.
			Vector3 posp = transform.position;
			posp.x = 0.37f; 
			posp.y = 0.6f; 
			transform.position = posp;
			
			}
			
		}
		else if ( (Screen.width) == 1920)
		{
			// At 1920 the factor is 1.69, so a 100-pixel inset becomes 169; at 1334 it is 1.17.
			Rect rsx = GetComponent<GUITexture>().pixelInset;
			rsx.width = width*1.69f;
			GetComponent<GUITexture>().pixelInset = rsx;
			
			Rect rsy = GetComponent<GUITexture>().pixelInset;
			rsy.height =  height*1.69f;
			GetComponent<GUITexture>().pixelInset = rsy;
		}
		
		
		else if ( (Screen.width) == 1334)
		{
			Rect rsx = GetComponent<GUITexture>().pixelInset;
			rsx.width = width*1.17f;
			GetComponent<GUITexture>().pixelInset = rsx;
			
			Rect rsy = GetComponent<GUITexture>().pixelInset;
			rsy.height =  height*1.17f;
			GetComponent<GUITexture>().pixelInset = rsy;
		}}

	void Awake()
	{
	GetComponent<GUITexture>().texture = btn;
	}
		
		
	void Update()
	{
	if(OtherSims.other_Sims == true)
	{
	// Both a mouse button press and a hit on the texture's rect are needed, so presses elsewhere
	// on the screen are ignored.
	if(Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition)==true)
	    {
			// Screens wider than 2000 pixels get the wide-screen store link and all others get the
			// standard one.
			if((Screen.width) > 2000)
		{
		Application.OpenURL("https://itunes.apple.com/us/app/black-shark-hd-for-ipad/idBLACK_SHARK_HD_APP_ID?mt=8");
		}
		else
		{
		Application.OpenURL("https://itunes.apple.com/gb/app/black-shark-flight-simulator/idBLACK_SHARK_APP_ID?mt=8");
		}
		}
	}
	}
}
}
