/*
 * Sizes a hidden GUITexture note to the screen width in Start. Once NOTE_paka_v22.paka_gone
 * becomes true, it fades the note from full to zero alpha and then destroys it. Start sets alpha
 * to 0, so the note stays invisible until the fade begins by jumping to full alpha.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{
	public class NOTE_flight_modes_v22 : MonoBehaviour 
	{
		public Texture2D tex;
		
		private bool show;
		
		public void Start () 
		{
			float sirka = GetComponent<GUITexture>().pixelInset.width;
			float vyska = GetComponent<GUITexture>().pixelInset.height;
			
			// Factor by width: 2 above 2000, 1.69 at 1920, 1.17 at 1334, and 1.5 at 1136 with a
			// fixed position; other widths keep the scene inset.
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
				pos.x=0.05f;
				pos.y=0.22f;
				transform.position = pos;
			}
			
			GetComponent<GUITexture>().texture = tex;
			Color color = GetComponent<GUITexture>().color;
			color.a = 0.0f;
			GetComponent<GUITexture>().color = color;
			
			
		}
		
		public void Update(){
			// Once paka_gone is true, Fade and Wait start once (show keeps them from starting every frame).
			if(NOTE_paka_v22.paka_gone == true && !show)
			{
				show = true;
				// This Fade and the one awaited inside Wait run side by side with the same
				// arguments and write the same alpha each frame.
				StartCoroutine (Fade (1.0f , 0.0f, 2.0f));
				StartCoroutine (Wait());
			}
		}
		
		public IEnumerator Fade (float startLevel, float endLevel, float duration) 
    	{
			// speed is 0.2 / 2 = 0.1 per second, so each fade runs about ten seconds before Wait
			// destroys the object.
			float speed = 0.2f/duration;
	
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
			
			Destroy (gameObject);
		}
	}
}
