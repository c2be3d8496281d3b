/*
 * Fades a note texture in once the ground distance exceeds 10 while hover is off, then fades it
 * out and destroys it once Hover.hoverIsOn turns true. Start scales the GUITexture to the screen
 * width and makes it transparent, and Update starts the coroutines. The static hover_gone flag
 * lets the fade-out start only once and is reset by Start.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using System.Collections;

namespace SOLDANOR 
{
	public class NOTE_hover : MonoBehaviour {
		public Texture2D tex;
		private bool show;
		public static bool hover_gone = false;

		public void Start () 
		{
			float width = GetComponent<GUITexture>().pixelInset.width;
			float height = GetComponent<GUITexture>().pixelInset.height;
			Rect inset = GetComponent<GUITexture>().pixelInset;
			// Sizes scale from the authored inset: double above 2000 wide, 1.69 at 1920 and 1.17
			// at 1334, and other widths keep their size.
			if (Screen.width > 2000)
			{
				inset.width = width *2f;
				inset.height= height *2f;
			}
			else if (Screen.width == 1920)
			{
				inset.width = width *1.69f;
				inset.height = height *1.69f;
			}
			else if (Screen.width == 1334)
			{
				inset.width = width *1.17f;
				inset.height = height *1.17f;
			}
			GetComponent<GUITexture>().pixelInset = inset;
			// Screens 1136 wide scale by 1.5 from the authored size and get a fixed position.
			if (Screen.width == 1136)
			{
				inset = GetComponent<GUITexture>().pixelInset;
				inset.width = width *1.5f;
				inset.height = height *1.5f;
				GetComponent<GUITexture>().pixelInset = inset;
				Vector3 pos = transform.position;
				pos.x = 0.07f;
				pos.y = 0.82f;
				transform.position = pos;
			}
			GetComponent<GUITexture>().texture = tex;
			var color = GetComponent<GUITexture>().color;
			color.a	= 0f;
			GetComponent<GUITexture>().color = color;
			hover_gone = false;
		}
		public void Update () {
			// show keeps the fade-in from restarting on every frame.
			if(Dashboard_Gauges_Script.groundHit.distance > 10 && !Hover.hoverIsOn && !show){
				StartCoroutine(Fade (0f, 1f, 2.0f));	
				show = true;
			}
			// This runs once hover is on (hover_gone then keeps it from starting a new fade-out and
			// Wait each frame); the Wait destroys the object.
			if(Hover.hoverIsOn && !hover_gone){
				hover_gone = true;
				StartCoroutine(Fade (1f, 0f, 2.0f));	
				StartCoroutine(Wait ());
			}
		}
		public IEnumerator Fade (float startLevel, float endLevel, float duration) {
			// With a duration of 2, speed is 0.35, so t reaches 1 after about 2.9 seconds.
			float speed = 0.7f/duration;
			for (float t=0f; t<1.0f; t+=Time.deltaTime*speed) {
				var color = GetComponent<GUITexture>().color;
				color.a = Mathf.Lerp(startLevel, endLevel, t);
				GetComponent<GUITexture>().color = color;
				yield return null;		
			}
			
		}
		
		
		public IEnumerator Wait () {
			// The object is destroyed only after this fade-out has finished.
			yield return StartCoroutine(Fade (1f, 0f, 2.0f));	
			Destroy(gameObject);
		}
	}
}
