/*
 * Holds the arcade button textures and click sound, and resets the static flyArcade flag to false
 * whenever the object wakes.
 */
using UnityEngine;

public class arcade_btn : MonoBehaviour {

	public Texture2D arcade;
	public Texture2D arcade_tapped;
	public static bool flyArcade;
	public AudioSource click;

	// Use this for initialization
	public void Awake()
	{
		flyArcade = false;
	}
}
