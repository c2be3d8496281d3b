/*
 * Shows a hint image that fades in after the pedals hint is gone and the ground-hit distance
 * exceeds 10, then fades out and destroys itself once speed passes 50. Start sizes the GUITexture
 * for the screen and hides it, Update reads static state from Dashboard_Gauges_Script and
 * NOTE_pedals, and the controls_gone flag it sets is what NOTE_views waits for.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{
	public class NOTE_control : MonoBehaviour 
	{
	/// <summary>
	/// Static so other hint scripts can read it; Start clears it for each new instance.
	/// </summary>
	public static bool controls_gone = false;
	public Texture2D tex;
	private bool show;

	
	public void Start ()
	{
		float width = GetComponent<GUITexture>().pixelInset.width;
		float height = GetComponent<GUITexture>().pixelInset.height;
		Rect inset;
     	
 		// Scales from the authored inset: at 1920 wide, a 100x50 inset becomes 169x84.5. Widths
 		// that match no branch keep the authored size.
 		if ( Screen.width > 2000 ){
  			 inset = GetComponent<GUITexture>().pixelInset;
  			 inset.width = width * 2;
       			inset.height = height * 2;
  			 GetComponent<GUITexture>().pixelInset = inset;
	 		}

	 	else
         		if ( Screen.width == 1920 ){
  	 			inset = GetComponent<GUITexture>().pixelInset;
  	 			inset.width = width * 1.69f;
       			inset.height = height * 1.69f;
  	 			GetComponent<GUITexture>().pixelInset = inset;
		}
        	else 
        		if ( Screen.width == 1334 ){
  	 			inset = GetComponent<GUITexture>().pixelInset;
  	 			inset.width = width * 1.17f;
      		inset.height = height * 1.17f;
  	 			GetComponent<GUITexture>().pixelInset = inset;
		}
		// This check is separate from the else chain above. Besides enlarging the hint, it moves
		// it to viewport position 0.31, 0.5.
		if( Screen.width == 1136 )
		{
	 		inset = GetComponent<GUITexture>().pixelInset;
	 		inset.width = width * 1.5f;
       	inset.height = height * 1.5f;
	 		GetComponent<GUITexture>().pixelInset = inset;

	 		Vector3 pos = transform.position;
	 		pos.x = 0.31f;
	 		pos.y = 0.5f;
	 		transform.position = pos;

    	}	  

      	GetComponent<GUITexture>().texture = tex;
	 	Color c = GetComponent<GUITexture>().color;
	 	// The hint starts fully transparent, so it only appears through Fade.
	 	c.a = 0;
	 	GetComponent<GUITexture>().color = c;
     	controls_gone = false;
	  
	}

	public void Update ()
	{
		if ( Dashboard_Gauges_Script.groundHit.distance > 10 && NOTE_pedals.pedals_gone && !show)
		{ 
	     	 
	      StartCoroutine(Fade(0, 1.0f, 2.0f));
	      		show = true;
		} 

		if (Dashboard_Gauges_Script.rychlostInt > 50 && NOTE_pedals.pedals_gone && !controls_gone)
		{  
	 		// Set in the same step so the !controls_gone guard stops later frames from starting
	 		// the fade-out again.
	 		controls_gone = true;
	 		StartCoroutine(Fade(1.0f, 0, 2.0f));
	 		StartCoroutine(Wait());
		}
	}

		public IEnumerator Fade(float startLevel, float endLevel, float duration)
	    {
	        // With a duration of 2, t grows by 0.35 per second, so the loop runs for about 2.9
	        // seconds. Only alpha is changed, because the current color is read back each frame.
	        float speed = 0.7f / duration;
	        for (float t = 0.0f; t < 1.0f; t += Time.deltaTime * speed)
	        {
	           
	            Color c = GetComponent<GUITexture>().color;
	            c.a = Mathf.Lerp(startLevel, endLevel, t);
	            GetComponent<GUITexture>().color = c;
		     
		     	yield return null;
		    
		}
 	   }

		public IEnumerator Wait()
		{
			yield return StartCoroutine(Fade(1.0f, 0, 2.0f));
			Destroy(gameObject);
		}
	}
}
