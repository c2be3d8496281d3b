/*
 * Fades a GUI texture in once the views note has gone and FLIR is off, holds it for five seconds,
 * then fades it out, sets pan_gone and NOTE_refuel.delayed1 and destroys its own object. Start
 * scales the texture's pixel inset for a few known screen widths and sets alpha to zero, so
 * nothing shows until Fade runs. Awake clears the static gone flags of this and four other notes,
 * so the sequence restarts with each load. Update moves through three stages with the show and
 * delayed flags: fade in, wait, fade out.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR {

public class NOTE_pan : MonoBehaviour {
	
	public Texture2D tex;
	
	private bool show;
	/// <summary>
	/// Set by Delay five seconds after the fade-in starts; it marks the switch from showing the
	/// note to fading it out.
	/// </summary>
	private bool delayed;
	
	public static bool pan_gone= false;
	void Start () {
		
		// The inset size set in the editor is read once here and scaled below, so each factor is
		// applied to the original size rather than compounded.
		float width = GetComponent<GUITexture>().pixelInset.width;
		float height = GetComponent<GUITexture>().pixelInset.height;
		
		
		// Widths above 2000 double the size; 1920 scales by 1.69, so a 200×100 inset becomes
		// 338×169; 1334 scales by 1.17; any other width keeps the editor size.
		if (Screen.width > 2000)
		{
			Rect rsx = GetComponent<GUITexture>().pixelInset;
			rsx.width = width*2;
			GetComponent<GUITexture>().pixelInset = rsx;
			
			Rect rsy = GetComponent<GUITexture>().pixelInset;
			rsy.height =  height*2;
			GetComponent<GUITexture>().pixelInset = rsy;
			
		}
		else if (Screen.width == 1920)
			
		{
			Rect rsx = GetComponent<GUITexture>().pixelInset;
			rsx.width = width*1.69f;
			GetComponent<GUITexture>().pixelInset = rsx;
			
			Rect rsy = GetComponent<GUITexture>().pixelInset;
			rsy.height =  height*1.69f;
			GetComponent<GUITexture>().pixelInset = rsy;
		}
		
		
		else if (Screen.width == 1334)
		{
			Rect rsx = GetComponent<GUITexture>().pixelInset;
			rsx.width = width*1.17f;
			GetComponent<GUITexture>().pixelInset = rsx;
			
			Rect rsy = GetComponent<GUITexture>().pixelInset;
			rsy.height =  height*1.17f;
			GetComponent<GUITexture>().pixelInset = rsy;
		}
		
		// The 1136 case also moves the texture, with x and y given in viewport units from 0 to 1.
		if (Screen.width == 1136)
		{
			Rect rsx = GetComponent<GUITexture>().pixelInset;
			rsx.width = width*1.5f;
			GetComponent<GUITexture>().pixelInset = rsx;
			
			Rect rsy = GetComponent<GUITexture>().pixelInset;
			rsy.height =  height*1.5f;
			GetComponent<GUITexture>().pixelInset = rsy;
			
			Vector3 pos = transform.position;
			pos.x = 0.28f; 
			pos.y = 0.3f; 
			transform.position = pos;
			
		    
		}
		
		
		
		GetComponent<GUITexture>().texture = tex;
		
		// Alpha starts at zero, so the texture is present but invisible until the fade-in.
		Color color = GetComponent<GUITexture>().color;
		    color.a = 0; 
		    GetComponent<GUITexture>().color = color;
	}
	
	void Awake()
	{
		NOTE_hover.hover_gone = false;
		NOTE_pedals.pedals_gone = false;
		NOTE_control.controls_gone = false;
		NOTE_views.views_gone = false;
		pan_gone = false;
		
		delayed = false;
		show = false;
		
	}
	
	void Update () {
		
		
		
		// show is set at once, so the fade-in is started only one time.
		if(NOTE_views.views_gone == true && Flir_script.inFlir == false && show == false)
		{
		StartCoroutine(Fade(0.0f, 1f, 2.0f));
		show= true;
		}
		
		if (show == true && delayed == false)
		{
			StartCoroutine(Delay());
		}
		
		// pan_gone is raised when the fade-out begins, not when it ends.
		if (delayed == true)
		{
			pan_gone = true;
			
			StartCoroutine(Fade(1.0f, 0.0f, 2.0f));
		StartCoroutine(Wait());
		}
		
		
	
	}
	
	public IEnumerator Fade (float startLevel, float endLevel, float duration) {
        
        // With duration 2, speed is 0.5, so t grows by half of each frame's deltaTime and reaches
        // 1 after about two seconds of frames.
        float speed = 1.0f/duration;
        
        // The loop ends once t reaches 1, so the last alpha written is the one for the final t
        // below 1.
        for ( float t = 0.0f; t < 1.0f; t += Time.deltaTime* speed ) {  
            Color color = GetComponent<GUITexture>().color;
		    color.a = Mathf.Lerp(startLevel, endLevel, t); 
		    GetComponent<GUITexture>().color = color;
            yield return null;
        }
		
    }
	
	public IEnumerator Delay()
{
		yield return new WaitForSeconds (5.0f);
		delayed = true;
		yield return null;
}
	
	public IEnumerator Wait()
	{
		// Waiting on a fresh fade-out makes delayed1 and the destroy come only after the note has
		// faded.
		yield return StartCoroutine(Fade(1.0f, 0.0f, 2.0f));
		
		NOTE_refuel.delayed1 = true;
		
		Destroy(gameObject);    
		
}
	
	
	
}
}
