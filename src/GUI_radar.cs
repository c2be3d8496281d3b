/*
 * Hides a radar GUITexture on Awake; the Delay coroutine, once started, waits two seconds, beeps,
 * shows the radar texture and sets show, then hides the texture again five seconds later.
 */
using UnityEngine;
using System.Collections;

public class GUI_radar : MonoBehaviour {
	public Texture2D guiRadar;
	public AudioSource audioBeep;
	public bool show;
	public bool shown;

	public void Awake () {
		useGUILayout = false;
		GetComponent<GUITexture>().enabled = false;
		show = false;
		shown = false;
	}
	
	public IEnumerator Delay () {
		yield return new WaitForSeconds (2);
		audioBeep.Play ();
		GetComponent<GUITexture>().enabled = true;
		GetComponent<GUITexture>().texture = guiRadar;
		show = true;
		yield return null;
		yield return new WaitForSeconds (5);
		GetComponent<GUITexture>().enabled = false;
		yield return null;
	}
}
