/*
 * Shows the pedals hint, fading it in once NOTE_hover reports its hint gone and the ground-hit
 * distance exceeds 1. It fades out and destroys itself when either tail-rotor control reports a
 * touch. Setting pedals_gone is what lets NOTE_control show its hint next. Start scales and hides
 * the texture the same way the other hints do.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{
public class NOTE_pedals : MonoBehaviour 
{
	public static bool pedals_gone = false;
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
	// This check is independent of the chain above. On 1136-wide screens the hint is enlarged 1.5x
	// and placed low, at viewport y 0.08.
	if( Screen.width == 1136 ){
	 inset = GetComponent<GUITexture>().pixelInset;
	 inset.width = width * 1.5f;
       	inset.height = height * 1.5f;
	 GetComponent<GUITexture>().pixelInset = inset;

	 Vector3 pos = transform.position;
	 pos.x = 0.31f;
	 pos.y = 0.08f;
	 transform.position = pos;

    }	  

      GetComponent<GUITexture>().texture = tex;
	  Color c = GetComponent<GUITexture>().color;
	  c.a = 0;
	  GetComponent<GUITexture>().color = c;
      // Cleared here so that a true value left from an earlier instance does not unlock
      // NOTE_control early.
      pedals_gone = false;
	  
}

public void Update ()
{

if ( Dashboard_Gauges_Script.groundHit.distance > 1 && NOTE_hover.hover_gone && !show){
     
      StartCoroutine(Fade(0, 1.0f, 2.0f));
      show = true;
} 
// Either tail-rotor control counts as using the pedals.
if (GUI_tail_rotor_negative.touched == true || GUI_tail_rotor.touched == true)
{  
 pedals_gone = true;
 StartCoroutine(Fade(1.0f, 0, 2.0f));
 
 StartCoroutine(Wait());
}
 }

         public IEnumerator Fade(float startLevel, float endLevel, float duration)
    {
        // A duration of 2 gives 0.35 per second, so t passes 1 after about 2.9 seconds of frames.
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
// Removes the hint object only after its own full fade-out has finished.
yield return StartCoroutine(Fade(1.0f, 0, 2.0f));
             Destroy(gameObject);

 }
        
	}
}
