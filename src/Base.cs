/*
 * Clickable GUITexture that shows a tapped texture and opens an external web page when clicked.
 */
using UnityEngine;

public class Base : MonoBehaviour {
	public Texture2D guiFreeFlight;
	public Texture2D guiFreeFlight_tapped;
	public void Awake () {
		GetComponent<GUITexture>().texture = guiFreeFlight;
	}
	public void Update () {
		if (Input.GetMouseButtonDown (0) && GetComponent<GUITexture>().HitTest(Input.mousePosition)) {
			GetComponent<GUITexture>().texture = guiFreeFlight_tapped;
			Application.OpenURL("http://www.flightsim.example/");
		} else {
			GetComponent<GUITexture>().texture = guiFreeFlight;
		}
	}
}
