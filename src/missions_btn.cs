/*
 * Resets the menu state on load, showing the simulation sprite and unpausing audio at full volume.
 * Campaign plays the click sound, loads the missions scene and marks the game started.
 */
using UnityEngine;

public class missions_btn : MonoBehaviour {

	public static bool ready;
	public static bool inMissions;

	public Sprite simulation;

	public static bool flySimulation = false;

	void Awake()
	{
		GetComponent<UnityEngine.UI.Image>().enabled = true;
		GetComponent<UnityEngine.UI.Image>().sprite = simulation;
		flySimulation = false;
		Obchod.game_started = false;

		AudioListener.pause = false;
		AudioListener.volume = 1.0f;

		inMissions = false;
	}

	public void Campaign()
	{
		GetComponent<AudioSource>().Play();
		inMissions = true;
		Application.LoadLevel("missions");
		Obchod.game_started = true;
	}
}
