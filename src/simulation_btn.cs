/*
 * Starts a flight through Mission_Start. In the scene named missions, it turns the index saved by
 * the mission swiper into a mission number; in any other scene, it uses mission 1. Awake resets
 * the shared static flags and global audio on each load, and Mission_Start raises them again. A
 * raised flySimulation stops the swiper from reading input or drawing its GUI.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class simulation_btn : MonoBehaviour {
	
	/// <summary>
	/// Static, so it keeps its value across scene loads, which is why Awake clears it.
	/// </summary>
	public static bool flySimulation = false;
	public Sprite simulation;
	public static bool ready;
	/// <summary>
	/// Overwritten in Awake from the loaded scene name, so a value set in the inspector has no
	/// effect.
	/// </summary>
	public bool missions;

	public void Awake()
	{
	// Needs an Image on the same GameObject, or the property access throws.
	GetComponent<UnityEngine.UI.Image>().enabled = true;
	GetComponent<UnityEngine.UI.Image>().sprite = simulation;
	flySimulation = false;
	// Cleared on each load; every start path in Mission_Start sets it back to true, as
	// ControlsInfo.Tutorial_Start also does.
	Obchod.game_started = false;
	// AudioListener settings are global, so these two lines undo any pause or lowered volume set
	// before this object awoke.
	AudioListener.pause = false;
	AudioListener.volume = 1.0f;
	// Default mission number; the start outside the missions scene uses the same value.
	Mission1.mission = 1;
	// Application.loadedLevelName gives the name of the active scene; only an exact match with
	// missions selects the saved-index path.
	if(Application.loadedLevelName == "missions")
	{
	missions = true;
	}
	else{
	missions = false;
	}
	}
	
	/// <summary>
	/// Call only after Awake has set missions. Each start path plays the attached AudioSource, sets
	/// flySimulation and Obchod.game_started to true, and picks Mission1.mission.
	/// </summary>
	public void Mission_Start()
	{
	if(missions)
	{	
	// The prefs hold the swiper's index as a string, and Mission1.mission becomes the number
	// formed by writing a 1 before that index: 0 gives 10, 9 gives 19, 10 gives 110 and 35 gives
	// 135.
	if(PlayerPrefs.GetString("mission")== "0"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 10;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "1"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 11;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "2"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 12;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "3"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 13;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "4"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 14;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "5"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 15;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "6"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 16;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "7"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 17;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "8"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 18;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "9"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 19;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "10"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 110;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "11"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 111;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "12"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 112;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "13"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 113;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "14"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 114;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "15"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 115;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "16"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 116;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "17"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 117;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "18"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 118;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "19"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 119;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "20"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 120;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "21"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 121;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "22"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 122;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "23"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 123;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "24"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 124;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "25"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 125;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "26"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 126;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "27"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 127;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "28"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 128;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "29"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 129;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "30"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 130;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "31"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 131;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "32"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 132;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "33"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 133;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "34"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 134;
	Obchod.game_started = true;
	}
	else if(PlayerPrefs.GetString("mission")== "35"){
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 135;
	Obchod.game_started = true;
	}
	}
	else{
	// Outside the missions scene no prefs are read: the flight always starts with mission 1.
	GetComponent<AudioSource>().Play();
	flySimulation = true;
	Mission1.mission = 1;
	Obchod.game_started = true;
	}
	}

}
