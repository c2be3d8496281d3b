/*
 * Fades in a FLIR tutorial note once NOTE_refuel.refuel_gone is set, holding the static
 * pause_camera_switch true while the note is up. The note leaves on a click on it or after 20
 * seconds. Either way it fades out over 2 seconds, clears pause_camera_switch and destroys its own
 * object; flir_gone is set in the timeout case. Awake resets the static done-flags of the other
 * note scripts.
 */
using UnityEngine;
using System.Collections;


namespace SOLDANOR
{
	public class GUI_FLIR_tutorial : MonoBehaviour {
		public static bool flir_gone = false;
		public Texture2D tex;
		private bool show;
		private bool delayed;
		public static bool pause_camera_switch;
		public void Start ()
		{
			// The original size is read once, so each branch scales from it; for example, a
			// 100-wide inset becomes 169 at a screen width of 1920.
			float width = GetComponent<GUITexture> ().pixelInset.width;
			float height = GetComponent<GUITexture> ().pixelInset.height;
			if (Screen.width > 2000) {
				
				Rect temp = GetComponent<GUITexture> ().pixelInset;
				
				temp.width = width * 2f;
				GetComponent<GUITexture> ().pixelInset = temp;
				
				Rect temp2 = GetComponent<GUITexture> ().pixelInset;
				
				temp2.height = height * 2f;
				GetComponent<GUITexture> ().pixelInset = temp2;
			} else if (Screen.width == 1920) {
				Vector3 pos = transform.position;
				pos.y -= 0.1f; 
				transform.position = pos;
				
				Rect temp = GetComponent<GUITexture> ().pixelInset;
				
				temp.width = width * 1.69f;
				GetComponent<GUITexture> ().pixelInset = temp;
				
				Rect temp2 = GetComponent<GUITexture> ().pixelInset;
				
				temp2.height = height * 1.69f;
				GetComponent<GUITexture> ().pixelInset = temp2;
			} else if (Screen.width == 1334) {
				Vector3 pos = transform.position;
				pos.y -= 0.1f; 
				transform.position = pos;
				
				Rect temp = GetComponent<GUITexture> ().pixelInset;
				
				temp.width = width * 1.17f;
				GetComponent<GUITexture> ().pixelInset = temp;
				
				Rect temp2 = GetComponent<GUITexture> ().pixelInset;
				
				temp2.height = height * 1.17f;
				GetComponent<GUITexture> ().pixelInset = temp2;
			}
			
			// At width 1136 the size is kept and the note is moved to position (0.15, 0.05).
			if (Screen.width == 1136) {
				Rect temp = GetComponent<GUITexture> ().pixelInset;
				
				temp.width = width * 1f;
				GetComponent<GUITexture> ().pixelInset = temp;
				
				Rect temp2 = GetComponent<GUITexture> ().pixelInset;
				
				temp2.height = height * 1f;
				GetComponent<GUITexture> ().pixelInset = temp2;
				
				Vector3 pos = transform.position;
				pos.x = 0.15f;
				pos.y = 0.05f;
				
				transform.position = pos;
			}
			
			GetComponent<GUITexture> ().texture = tex;
			Color color = GetComponent<GUITexture> ().color;
			// Alpha starts at 0, so the note stays invisible until Update fades it in.
			color.a = 0f;
			GetComponent<GUITexture> ().color = color;
		}
		
		public void Awake ()
		{
			NOTE_hover.hover_gone = false;
			NOTE_pedals.pedals_gone = false;
			NOTE_control.controls_gone = false;
			NOTE_views.views_gone = false;
			flir_gone = false;
			delayed = false;
			show = false;
		}

		public void Update () {
			if (NOTE_refuel.refuel_gone && !show) {
					StartCoroutine(Fade(0f, 1f, 2f));
			pause_camera_switch = true;
					show = true;
			}
			if (show && !delayed){
				if(Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition)){
					StartCoroutine(Wait ());
				}
				// Started every frame during this phase; the first run to finish, 20 seconds
				// later, sets delayed.
				StartCoroutine(Delay());
			}
			if (delayed) {
				flir_gone = true;
				StartCoroutine(Fade(1f, 0f, 2f));
				StartCoroutine(Wait ());
			}
			
		}
		
		public IEnumerator Fade(float startLevel, float endLevel, float duration)
		{
			float speed = 1.0f/duration;
			// t advances by deltaTime/duration, so with a duration of 2 at 60 frames per second
			// the fade takes about 120 frames.
			for(float t = 0.0f; t < 1.0f; t += Time.deltaTime*speed){
				Color tmpColor = GetComponent<GUITexture>().color;
				tmpColor.a = Mathf.Lerp(startLevel, endLevel, t);
				GetComponent<GUITexture>().color = tmpColor;
				yield return null;
			}
		}
		public IEnumerator Delay(){
			yield return new WaitForSeconds(20);
			delayed = true;
			yield return null;
		}
		public IEnumerator Wait(){
			// Waiting on the fade keeps the flag set and the object alive until the fade-out loop
			// ends.
			yield return StartCoroutine(Fade(1f, 0f, 2f));
			pause_camera_switch = false;
			Destroy (gameObject);
		}
	}
}
