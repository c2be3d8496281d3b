/*
 * Shows a GUITexture note three seconds after start and hides it about four seconds later. Update
 * starts a new Delay every frame until the show flag is set, then starts a new turn-off coroutine
 * every frame. The first of these to finish hides the note and sets the static gone flag.
 */
using UnityEngine;
using System.Collections;

public class Target_view_note : MonoBehaviour {

	public Texture2D tex;
	public bool target_view_note_show;
	
	public static bool target_view_note_gone;

	// Use this for initialization
	public void Awake () {

		gameObject.GetComponent<GUITexture>().enabled = false;

		target_view_note_show = false;
		target_view_note_gone = false;
	}
	
	// Update is called once per frame
	public void Update () {
	
		StartCoroutine (Delay ());

		if (target_view_note_show) {
			
			StartCoroutine (TargetViewNoteTurnOff ());
		}
	}


	public IEnumerator Delay() {

		if (target_view_note_show == false) {
						
			yield return new WaitForSeconds (3);
						
			gameObject.GetComponent<GUITexture> ().enabled = true;
						
			gameObject.GetComponent<GUITexture> ().texture = tex;
						
			// Waiting one frame means show turns true the frame after the texture appears.
			yield return null;

			target_view_note_show = true;
			
		}
	}
	
	public IEnumerator TargetViewNoteTurnOff() {

		yield return new WaitForSeconds (4);

		gameObject.GetComponent<GUITexture>().enabled = false;

		yield return null;

		target_view_note_gone = true;
		
	}
	
}
