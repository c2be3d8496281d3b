/*
 * Same flow as NOTE_paka: the note is sized to the screen width, starts transparent, fades in when
 * Calibrate_Script.showNote is set, and fades out once rotor_Velocity exceeds 0.275. In addition,
 * it publishes the static paka_gone flag. Start resets that flag to false, and Wait sets it to
 * true after its fade ends, just before the object is destroyed. NOTE_flight_modes_v22 waits on
 * this flag to begin its own fade.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{
	public class NOTE_paka_v22 : MonoBehaviour 
	{
		public Texture2D tex;
		
		public static bool paka_gone = false;
		
		private bool show;
		
		public void Start () 
		{
			float sirka = GetComponent<GUITexture>().pixelInset.width;
			float vyska = GetComponent<GUITexture>().pixelInset.height;
			
			if(Screen.width >2000)
			{	
				Rect inset = GetComponent<GUITexture>().pixelInset;
				inset.width = sirka*2f;
				inset.height = vyska*2f;
				GetComponent<GUITexture>().pixelInset = inset;
			}
			else if(Screen.width == 1920)
			{
				Rect inset = GetComponent<GUITexture>().pixelInset;
				inset.width = sirka*1.69f;
				inset.height = vyska*1.69f;
				GetComponent<GUITexture>().pixelInset = inset;
			}
			else if(Screen.width == 1334)
			{
				Rect inset = GetComponent<GUITexture>().pixelInset;
				inset.width = sirka*1.17f;
				inset.height = vyska*1.17f;
				GetComponent<GUITexture>().pixelInset = inset;
			}
			
			if(Screen.width == 1136)
			{
				Rect inset = GetComponent<GUITexture>().pixelInset;
				inset.width = sirka*1.50f;
				inset.height = vyska*1.50f;
				GetComponent<GUITexture>().pixelInset = inset;
				Vector3 pos = transform.position;
				pos.x=0.08f;
				pos.y=0.18f;
				transform.position = pos;
			}
			
			GetComponent<GUITexture>().texture = tex;
			Color color = GetComponent<GUITexture>().color;
			color.a = 0.0f;
			GetComponent<GUITexture>().color = color;
			
			paka_gone = false;
		}
		
		public void Update(){
			
			if(Calibrate_Script.showNote == true)
			{
				StartCoroutine (Fade (0.0f , 1.0f, 2.0f));
				// Clearing the shared flag means any other reader later in the same frame sees
				// false.
				Calibrate_Script.showNote = false;
			}
			
			// Each frame above 0.275 starts another Fade and Wait; the first Wait to finish sets
			// paka_gone.
			if(helicopter_script.rotor_Velocity > 0.275f)
			{
				StartCoroutine (Fade (1.0f , 0.0f, 2.0f));
				StartCoroutine (Wait());
			}
		}
		
		public IEnumerator Fade (float startLevel, float endLevel, float duration) 
    	{
			// 0.3 / 2 = 0.15 per second, so each fade lasts about 6.7 seconds.
			float speed = 0.3f/duration;
	
			for (float t=0.0f; t < 1.0; t+= Time.deltaTime*speed) 
			{
				Color color = GetComponent<GUITexture>().color;
				color.a= Mathf.Lerp(startLevel, endLevel, t);
				GetComponent<GUITexture>().color = color;
				yield return null;
			}
	
		}
		
		public IEnumerator Wait (){
			
			yield return StartCoroutine (Fade (1.0f , 0.0f, 2.0f));
			paka_gone = true;
			
			Destroy (gameObject);
		}
	}
}
