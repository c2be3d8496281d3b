/*
 * Scales a GUITexture note to the screen width, shows tex, then fades its alpha from 1 to 0. Start
 * reads the inset size set in the scene once, multiplies it by a factor picked by exact width and
 * moves the note for some widths. Update destroys the object as soon as
 * helicopter_script.calibratePressed is true, and otherwise through Wait five seconds later.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{
	public class NOTE_calibrate : MonoBehaviour 
	{
		public Texture2D tex;
		
		public IEnumerator Start()
		{
			// The size before any scaling, so each branch multiplies this size rather than an
			// already scaled one.
			float sirka = GetComponent<GUITexture>().pixelInset.width;
			float vyska = GetComponent<GUITexture>().pixelInset.height;
			
			// Above 2000 the factor is 2.7 for exactly 2732, 1.7 plus a fixed position for 2436,
			// and 2 otherwise. For example, a 100x50 inset becomes 270x135 at 2732. Widths that
			// match no case keep the scene size.
			if(Screen.width >2000)
			{	
				if(Screen.width == 2732)
				{
					Rect inset = GetComponent<GUITexture>().pixelInset;
					inset.width = sirka*2.7f;
					inset.height = vyska*2.7f;
					GetComponent<GUITexture>().pixelInset = inset;
				}
				else if(Screen.width == 2436)
				{
					Rect inset = GetComponent<GUITexture>().pixelInset;
					inset.width = sirka*1.7f;
					inset.height = vyska*1.7f;
					GetComponent<GUITexture>().pixelInset = inset;
					Vector3 pos = transform.position;
					pos.x = 0.397f;
					pos.y = 0.1f;
					transform.position = pos;
				}
				else
				{
					Rect inset = GetComponent<GUITexture>().pixelInset;
					inset.width = sirka*2f;
					inset.height = vyska*2f;
					GetComponent<GUITexture>().pixelInset = inset;
				}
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
				Vector3 pos = transform.position;
				pos.x=0.370f;
				transform.position = pos;
			}
			
			// A separate if rather than part of the else chain; 1136 matches none of the branches
			// above, so the outcome is the same.
			if(Screen.width == 1136)
			{
				Rect inset = GetComponent<GUITexture>().pixelInset;
				inset.width = sirka*1.50f;
				inset.height = vyska*1.50f;
				GetComponent<GUITexture>().pixelInset = inset;
				Vector3 pos = transform.position;
				pos.x=0.305f;
				pos.y=0.08f;
				transform.position = pos;
			}
			
			GetComponent<GUITexture>().texture = tex;
			
			// Start is a coroutine here so it can wait on the fade; speed is 0.5 / 2 = 0.25 per
			// second, so t reaches 1 after about four seconds.
			yield return StartCoroutine (Fade(1.0f , 0.0f, 2.0f));
		}
		
		public void Update()
		{
			// Each frame without the flag starts another Wait, so the object is gone at most five
			// seconds after its first Update.
			if(helicopter_script.calibratePressed == true){
				Destroy(gameObject);
			} else {
				StartCoroutine(Wait());
			}
		}
		
		public IEnumerator Fade (float startLevel, float endLevel, float duration) 
    	{
			// t grows by deltaTime * 0.5 / duration, so a fade lasts 2 * duration seconds; the
			// loop exits before t reaches 1, so alpha is never written exactly as endLevel.
			float speed = 0.5f/duration;
	
			for (float t=0.0f; t < 1.0; t+= Time.deltaTime*speed) 
			{
				Color color = GetComponent<GUITexture>().color;
				color.a= Mathf.Lerp(startLevel, endLevel, t);
				GetComponent<GUITexture>().color = color;
				yield return null;
			}	
		}
		
		public IEnumerator Wait(){
			yield return new WaitForSeconds(5);
			Destroy(gameObject);
		}
	}
}
