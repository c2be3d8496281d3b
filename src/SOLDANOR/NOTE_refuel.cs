/*
 * Shows a refuel hint when the pan hint is gone, FLIR is off and delayed1 is set. The hint stays
 * up for 5 seconds, then fades out and destroys itself. Awake clears every hint's static flag, so
 * the hint sequence starts over whenever this object loads. Delay and Delay1 are timers: Delay
 * sets delayed, which triggers the fade-out, and Delay1 clears delayed1 after 5 seconds.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{
	public class NOTE_refuel : MonoBehaviour 
	{
		public static bool refuel_gone = false;
		public Texture2D tex;
		private bool show;
		/// <summary>
		/// Becomes true 5 seconds after the hint is shown, which starts the fade-out.
		/// </summary>
		private bool delayed;
		/// <summary>
		/// Public static; it is one of the conditions Update needs before the hint is shown, and
		/// Delay1 clears it.
		/// </summary>
		public static bool delayed1;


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
			if( Screen.width == 1136 ){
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
	 		c.a = 0;
	 		GetComponent<GUITexture>().color = c;
		}

		public void Awake ()
		{
			// Static fields keep their values across scene loads, so without this reset a replayed
			// scene would start with flags left true from the previous run.
			NOTE_hover.hover_gone = false;
			NOTE_pedals.pedals_gone = false;
			NOTE_control.controls_gone = false;
			NOTE_views.views_gone = false;
			refuel_gone = false;
			delayed = false;
			delayed1 = false;
			show = false;
		}

		public void Update ()
		{	

			if (NOTE_pan.pan_gone && !Flir_script.inFlir && delayed1 && !show)
			{  
	     
 	     		// Delay1 clears delayed1 after 5 seconds, while show alone keeps the fade-in from
 	     		// starting again.
 	     		StartCoroutine(Delay1());
	      		StartCoroutine(Fade(0, 1.0f, 2.0f));
	      		show = true;
			} 
	     	// Delay sets delayed after 5 seconds, which lets the fade-out block below run.
	     	if (show && !delayed)
	     	{
	     		StartCoroutine(Delay());
	     	}

			// Once delayed is true this block runs once: refuel_gone keeps it from starting more
			// fade coroutines each frame until destruction.
			if (delayed == true && !refuel_gone)
			{
		 		refuel_gone = true;
		 		StartCoroutine(Fade(1.0f, 0, 2.0f));
		 		StartCoroutine(Wait());
			}
		}

		public IEnumerator Fade(float startLevel, float endLevel, float duration)
	    {
	        // Unlike NOTE_control and NOTE_pedals, speed here is 1/duration, so a duration of 2
	        // fades over about 2 seconds.
	        float speed = 1.0f / duration;
	        for (float t = 0.0f; t < 1.0f; t += Time.deltaTime * speed)
	        {
	           
	            Color c = GetComponent<GUITexture>().color;
	            c.a = Mathf.Lerp(startLevel, endLevel, t);
	            GetComponent<GUITexture>().color = c;
		     
		     	yield return null;
		    
			}
    	}

    	public IEnumerator Delay1()
    	{
    		yield return new WaitForSeconds(5.0f);
    		delayed1 = false;
    		yield return null;
    	}

		public IEnumerator Delay()
		{
			yield return new WaitForSeconds(5.0f);
     	delayed = true;
     	yield return null;
		}

		public IEnumerator Wait()
		{
				yield return StartCoroutine(Fade(1.0f, 0, 2.0f));
				Destroy(gameObject);
		}		
	}
}
