/*
 * Clears the static flags on load; Tutorial_Start plays the sound and marks a started tutorial
 * game.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ControlsInfo : MonoBehaviour {

	public Sprite guiFreeFlight;
	public static bool freeflight;
	public static bool flyTutorial = false;
	public static bool apache_tutorial;
	public GameObject GUI_apache_tutorial;
	
	public void Awake()
	{
	GetComponent<UnityEngine.UI.Image>().sprite = guiFreeFlight;
	freeflight = false;
	flyTutorial = false;
	}
	
	public void Tutorial_Start()
	{
	GetComponent<AudioSource>().Play();
	apache_tutorial = false;
	// SwipeControl_mission ignores input and draws nothing in OnGUI while this is true.
	flyTutorial = true;
	Obchod.game_started = true;
	}

	

}
