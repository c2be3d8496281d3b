/*
 * Shows the views hint as soon as NOTE_control has set controls_gone. It fades out and destroys
 * itself once Flir_script.inFlir is true while that flag is still set. Start scales the texture
 * for certain screen widths and hides it. Update starts the fades, and Wait removes the object
 * after its own fade-out.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{
	public class NOTE_views : MonoBehaviour 
	{
		public static bool views_gone = false;
		public Texture2D tex;
		private bool show;


		public void Start ()
		{
			float width = GetComponent<GUITexture>().pixelInset.width;
			float height = GetComponent<GUITexture>().pixelInset.height;
			Rect inset;
     	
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
			// On 1136-wide screens the hint is enlarged 1.5x and moved to viewport position 0.54,
			// 0.
			if( Screen.width == 1136 ){
		 		inset = GetComponent<GUITexture>().pixelInset;
		 		inset.width = width * 1.5f;
       			inset.height = height * 1.5f;
		 		GetComponent<GUITexture>().pixelInset = inset;
		 		Vector3 pos = transform.position;
		 		pos.x = 0.54f;
		 		pos.y = 0.0f;
		 		transform.position = pos;
    		}	  

      		GetComponent<GUITexture>().texture = tex;
	 		Color c = GetComponent<GUITexture>().color;
	 		c.a = 0;
	 		GetComponent<GUITexture>().color = c;
     		// Cleared so the fade-out check in Update can fire for this instance.
     		views_gone = false;
	}
		
		public void Update ()
		{
			if (NOTE_control.controls_gone && !show)
			{  
	     
	      		StartCoroutine(Fade(0, 1.0f, 2.0f));
	      		show = true;
			} 

			if (NOTE_control.controls_gone && Flir_script.inFlir && !views_gone)
			{
		 		// Set first, so the fade-out and Wait are started only once.
		 		views_gone = true;
		 		StartCoroutine(Fade(1.0f, 0, 2.0f));
		 		StartCoroutine(Wait());
			}  
		}

		public IEnumerator Fade(float startLevel, float endLevel, float duration)
	    {
	        // A duration of 2 gives 0.5 per second, so alpha nears its end value after about 2
	        // seconds.
	        float speed = 1.0f / duration;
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
