/*
 * Holds a down-arrow texture and click sound; Awake only turns off GUI layout.
 */
using UnityEngine;

public class GUI_rotor_negative : MonoBehaviour {
    public Texture2D downArrow;
    public AudioClip audioClick;
	
	public void Awake () {
        useGUILayout = false;
	}
}
