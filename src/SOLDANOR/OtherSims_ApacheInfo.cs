/*
 * Turns a GUI texture into a link button for another app's store page. Start scales the pixel
 * inset for a few known screen widths and, on wide screens other than 2436, also moves the button.
 * Awake sets the texture before Start. Update acts only while OtherSims.other_Sims is set: a left
 * press inside the texture opens one of two store links.
 */
using UnityEngine;

namespace SOLDANOR {
public class OtherSims_ApacheInfo : MonoBehaviour {

	
	
	public Texture2D btn;
	
	
	void Start () {
	
		float width = GetComponent<GUITexture>().pixelInset.width;
		float height = GetComponent<GUITexture>().pixelInset.height;
		
		
		// The inset is scaled from the editor size by a factor chosen from the screen width;
		// widths not listed keep that size.
		if ( (Screen.width) > 2000)
		{
			// A width of 2436 gets a factor of 1.7, so a 100-pixel inset becomes 170, and the
			// button is not moved.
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
			
			
			// Other widths above 2000 double the size, for example 100 to 200, and place the
			// button at viewport position 0.37, 0.47.
			Vector3 posp = transform.position;
			posp.x = 0.37f; 
			posp.y = 0.47f; 
			transform.position = posp;
			
			}
			
		}
		else if ( (Screen.width) == 1920)
		{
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
		}
		}

	void Awake()
	{
	GetComponent<GUITexture>().texture = btn;
	}
		
		
	void Update()
	{
	if(OtherSims.other_Sims == true)
	{
	// HitTest checks the pointer against the texture's screen rect, so only presses on the button
	// count.
	if(Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition)==true)
	    {
		// The same 2000-pixel width limit used for sizing picks the wide-screen store link.
		if((Screen.width) > 2000)
		{
		Application.OpenURL("https://itunes.apple.com/gb/app/apache-sim-hd/idAPACHE_HD_APP_ID?mt=8");
		}
		else
		{
		Application.OpenURL("https://itunes.apple.com/gb/app/apache-3d-sim/idAPACHE_APP_ID?mt=8");
		}
		}
	}
	}
}
}
