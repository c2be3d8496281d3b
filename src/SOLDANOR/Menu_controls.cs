/*
 * Switches from the menu into a flight scene once another script raises a launch flag. At Start it
 * reads the stored tutorial count and fits the attached GUITexture to a centered rectangle chosen
 * by exact screen width. It then hides the texture and clears pause state and time scaling. Each
 * frame, Update polls simulation_btn.flySimulation and then ControlsInfo.flyTutorial, builds a
 * scene name from Mission1.mission, Mission1.location and the vehicle saved in PlayerPrefs, adds
 * an LO_ prefix for low-resolution play, stores the name in temp_load and loads temp_scene. Two
 * coroutines only wait and change nothing.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR{
/// <summary>
/// Holds three static fields that other classes can reach without a reference to this component,
/// plus the Unity callbacks Start and Update and two coroutines. Expects a GUITexture on the same
/// GameObject, because Start reads and writes it without a null check.
/// </summary>
public class Menu_controls: MonoBehaviour {

	/// <summary>
	/// Cleared in Start and set to true as soon as the simulation branch of Update runs, before any
	/// mission is matched. This class never reads it back. Being static, it holds one value shared
	/// by every instance and by any script that reads it.
	/// </summary>
	static public bool stopMusic;
	/// <summary>
	/// Snapshot of the PlayerPrefs key tutorial, taken in Start. The tutorial branch of Update
	/// raises the stored key but not this field, so once that branch has run, the field lags behind
	/// the saved value until Start runs again.
	/// </summary>
	static public int tutorial;
	/// <summary>
	/// Name of the scene picked by Update, written just before temp_scene is loaded. As a static
	/// field it belongs to no object, so its value outlives the scene change; this class never
	/// reads it. Example: mission 14 at full resolution leaves mission4 here, and on a 960-wide
	/// screen LO_mission4.
	/// </summary>
	public static string temp_load;

	/// <summary>
	/// Runs once when the component starts. The overlay must be sized before it is hidden. The
	/// tutorial read, the pause reset and the music flag do not depend on each other or on the
	/// overlay.
	/// </summary>
	public void Start () {


	// PlayerPrefs.GetInt returns 0 when the key has never been written, so a fresh install reads 0
	// here. The value is read before Update can raise the stored key in this scene.
	tutorial = PlayerPrefs.GetInt ("tutorial"); 

		// Every branch builds a rectangle the size of the width it matches, with x = -width/2 and
		// y = -height/2, so the texture is centered on its own position. Only exact widths match,
		// and height is never checked. A 2048-wide screen gets 2048 by 1536 whatever its real
		// height, and a width such as 2047 drops to the 1024 by 768 default.
		if (Screen.width == 2048) {
			// Rect is a struct, so pixelInset hands back a copy, and the edits only take effect
			// when the copy is written back at the end of the branch. GetComponent is called again
			// for each access. It returns null when no GUITexture is attached, and reading
			// pixelInset then throws.
			Rect inset = GetComponent<GUITexture>().pixelInset;
			inset.x = -1024;
			inset.y = -768;
			inset.width = 2048;
			inset.height = 1536;
			GetComponent<GUITexture>().pixelInset = inset;
		}
		else if (Screen.width == 2436) {
			// The 1125 height is odd, so an exact half needs float division, unlike the even sizes
			// in the other branches.
			Rect inset = GetComponent<GUITexture>().pixelInset;
			inset.x = -1218;
			// The divisor 2f makes this float division: -1125/2f is -562.5, exactly half the
			// height. With the integer literal 2 the result would truncate to -562, and the
			// rectangle would sit half a pixel off center.
			inset.y = -1125/2f;
			inset.width = 2436;
			inset.height = 1125;
			GetComponent<GUITexture>().pixelInset = inset;
		}
		else if (Screen.width == 2224) {
			Rect inset = GetComponent<GUITexture>().pixelInset;
			// Integer division is exact here because both sizes are even: x becomes -1112 and y
			// becomes -834. Both are widened to float when stored in the Rect.
			inset.x = -2224/2;
			inset.y = -1668/2;
			inset.width = 2224;
			inset.height = 1668;
			GetComponent<GUITexture>().pixelInset = inset;
		}
		else if (Screen.width == 2732) {
			Rect inset = GetComponent<GUITexture>().pixelInset;
			// Same centering for 2732 by 2048: x = -1366 and y = -1024, both exact under integer
			// division.
			inset.x = -2732/2;
			inset.y = -2048/2; 
			inset.width = 2732;
			inset.height = 2048;
			GetComponent<GUITexture>().pixelInset = inset;
		}
		else if (Screen.width == 1920) {
			Rect inset = GetComponent<GUITexture>().pixelInset;
			// These fractional values keep the same centering rule. 1919.8401/2 is about 959.92
			// and 1081.6001/2 is about 540.80, matching the negated x and y. The size is a hair
			// off 1920 by 1080 but still centered.
			inset.x = -959.92004f;
			inset.y = -540.80005f; 
			inset.width = 1919.8401f;
			inset.height = 1081.6001f;
			GetComponent<GUITexture>().pixelInset = inset;
		} else {
			// Fallback for every other width, including the 960-wide screens that Update treats as
			// low resolution. It applies a fixed 1024 by 768 rectangle at -512, -384, whatever the
			// actual screen size.
			Rect inset = GetComponent<GUITexture>().pixelInset;
			inset.x = -1024/2;
			inset.y = -768/2; 
			inset.width = 1024;
			inset.height = 768;
			GetComponent<GUITexture>().pixelInset = inset;
		}



		// Clears the pause flag and restores normal time, so the menu does not stay frozen if the
		// previous scene left play paused. The WaitForSeconds in Delay runs on scaled time, so
		// with a timeScale of 0 that wait would never end.
		Pause_script.pauseValue = false;
		Time.timeScale = 1;
		// Hidden only after its inset is set, so if anything turns it back on, it appears at the
		// computed size rather than at whatever inset it had before.
		GetComponent<GUITexture>().enabled = false;
		// Reset on each menu start; only the simulation branch of Update sets it back to true.
		stopMusic = false;
	}

	/// <summary>
	/// Polled every frame, in three cases. If simulation_btn.flySimulation is true, the mission
	/// path runs. Otherwise, if ControlsInfo.flyTutorial is true, the tutorial path runs. Otherwise
	/// nothing happens. Nothing in this class clears either flag, so the chosen path runs again in
	/// every frame in which its flag stays set.
	/// </summary>
	public void Update () {

		// Checked before the tutorial flag. When both are set, only this path runs and the saved
		// tutorial count is not raised.
		if (simulation_btn.flySimulation) {
		
			// Set before any mission value is tested, so it turns true even when Mission1.mission
			// matches none of the listed values and no scene is loaded.
			stopMusic = true;

			// Mission values 10 to 19 pick scenes mission0 to mission9 by their last digit, except
			// that 12 loads mission6 and 16 loads mission2. Each block saves the vehicle name
			// under the PlayerPrefs key vehicle before loading, so the choice persists past the
			// scene change.
			if(Mission1.mission == 10){
				PlayerPrefs.SetString ("vehicle","uh60");
				// Low-resolution rule used throughout: either Resolution_script.lowRes is true or
				// the screen is exactly 960 pixels wide. Any other width, smaller ones included,
				// gets the full scene. For example, width 800 with lowRes false loads mission0,
				// not LO_mission0.
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission0";
					// The target scene is never loaded directly; only temp_scene is loaded, and
					// the target name travels in temp_load. LoadLevel returns to this method, so
					// the remaining checks still run in the same frame. Since Mission1.mission
					// holds one value, no other block matches.
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission0";
					Application.LoadLevel ("temp_scene");
				}
			}
			// Mission 11 stores mi8 and loads mission1 or LO_mission1. It is the only numbered
			// mission that selects mi8, though the mission-1 path below also accepts mi8 as a
			// saved vehicle.
			if(Mission1.mission == 11){
				PlayerPrefs.SetString ("vehicle","mi8");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission1";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission1";
					Application.LoadLevel ("temp_scene");
				}
			}
			// Mission 12 breaks the last-digit pattern by loading mission6, while mission 16
			// further down loads mission2.
			if(Mission1.mission == 12){
				PlayerPrefs.SetString ("vehicle","uh60");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission6";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission6";
					Application.LoadLevel ("temp_scene");
				}
			}
			if(Mission1.mission == 13){
				PlayerPrefs.SetString ("vehicle","apache");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission3";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission3";
					Application.LoadLevel ("temp_scene");
				}
			}
			if(Mission1.mission == 14){
				PlayerPrefs.SetString ("vehicle","oh6");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission4";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission4";
					Application.LoadLevel ("temp_scene");
				}
			}
			if(Mission1.mission == 15){
				PlayerPrefs.SetString ("vehicle","uh1");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission5";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission5";
					Application.LoadLevel ("temp_scene");
				}
			}
			
			// Counterpart of mission 12: value 16 loads mission2 rather than mission6.
			if(Mission1.mission == 16){
				PlayerPrefs.SetString ("vehicle","uh60");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission2";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission2";
					Application.LoadLevel ("temp_scene");
				}
			}
			
			if(Mission1.mission == 17){
				PlayerPrefs.SetString ("vehicle","mi24");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission7";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission7";
					Application.LoadLevel ("temp_scene");
				}
			}
			if(Mission1.mission == 18){
				PlayerPrefs.SetString ("vehicle","ka50");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission8";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission8";
					Application.LoadLevel ("temp_scene");
				}
			}
			if(Mission1.mission == 19){
				PlayerPrefs.SetString ("vehicle","uh60");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission9";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission9";
					Application.LoadLevel ("temp_scene");
				}
			}
			// From 110 upward, the scene number is the mission value minus 100: 110 loads
			// mission10 and 135 loads mission35. Values 2 to 9, 20 to 109 and anything above 135
			// match no block, so no scene loads.
			if(Mission1.mission == 110){
				PlayerPrefs.SetString ("vehicle","mi24");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission10";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission10";
					Application.LoadLevel ("temp_scene");
				}
			}
			if(Mission1.mission == 111){
				// Several numbered missions store the same vehicle. Cobra, for example, is chosen
				// by 111, 114 and 122, and each loads its own mission scene.
				PlayerPrefs.SetString ("vehicle","cobra");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission11";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission11";
					Application.LoadLevel ("temp_scene");
				}
			}

			if(Mission1.mission == 112){
				PlayerPrefs.SetString ("vehicle","oh6");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission12";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission12";
					Application.LoadLevel ("temp_scene");
				}
			}

			if(Mission1.mission == 113){
				PlayerPrefs.SetString ("vehicle","apache");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission13";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission13";
					Application.LoadLevel ("temp_scene");
				}
			}


			if(Mission1.mission == 114){
				PlayerPrefs.SetString ("vehicle","cobra");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission14";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission14";
					Application.LoadLevel ("temp_scene");
				}
			}
			if(Mission1.mission == 115){
				// Chinook is stored for missions 115, 117, 118 and 134, each with its own scene
				// number.
				PlayerPrefs.SetString ("vehicle","chinook");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission15";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission15";
					Application.LoadLevel ("temp_scene");
				}
			}
			if(Mission1.mission == 116){
				PlayerPrefs.SetString ("vehicle","apache");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission16";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission16";
					Application.LoadLevel ("temp_scene");
				}
			}
			if(Mission1.mission == 117){
				PlayerPrefs.SetString ("vehicle","chinook");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission17";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission17";
					Application.LoadLevel ("temp_scene");
				}
			}
			if(Mission1.mission == 118){
				PlayerPrefs.SetString ("vehicle","chinook");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission18";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission18";
					Application.LoadLevel ("temp_scene");
				}
			}

			if(Mission1.mission == 119){
				PlayerPrefs.SetString ("vehicle","ch53");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission19";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission19";
					Application.LoadLevel ("temp_scene");
				}
			}
			if(Mission1.mission == 120){
				PlayerPrefs.SetString ("vehicle","ch53");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission20";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission20";
					Application.LoadLevel ("temp_scene");
				}
			}

			if(Mission1.mission == 121){
				PlayerPrefs.SetString ("vehicle","uh1");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission21";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission21";
					Application.LoadLevel ("temp_scene");
				}
			}

			if(Mission1.mission == 122){
				PlayerPrefs.SetString ("vehicle","cobra");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission22";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission22";
					Application.LoadLevel ("temp_scene");
				}
			}

			if(Mission1.mission == 123){
				PlayerPrefs.SetString ("vehicle","kiowa");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission23";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission23";
					Application.LoadLevel ("temp_scene");
				}
			}

			if(Mission1.mission == 124){
				PlayerPrefs.SetString ("vehicle","kiowa");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission24";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission24";
					Application.LoadLevel ("temp_scene");
				}
			}

			if(Mission1.mission == 125){
				PlayerPrefs.SetString ("vehicle","tiger");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission25";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission25";
					Application.LoadLevel ("temp_scene");
				}
			}

			if(Mission1.mission == 126){
				PlayerPrefs.SetString ("vehicle","tiger");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission26";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission26";
					Application.LoadLevel ("temp_scene");
				}
			}

			if(Mission1.mission == 127){
				PlayerPrefs.SetString ("vehicle","stealthhawk");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission27";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission27";
					Application.LoadLevel ("temp_scene");
				}
			}

			if(Mission1.mission == 128){
				PlayerPrefs.SetString ("vehicle","stealthhawk");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission28";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission28";
					Application.LoadLevel ("temp_scene");
				}
			}

			if(Mission1.mission == 129){
				// Missions 129, 130 and 131 all store v22 and differ only in the scene they load.
				PlayerPrefs.SetString ("vehicle","v22");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission29";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission29";
					Application.LoadLevel ("temp_scene");
				}
			}

			if(Mission1.mission == 130){
				PlayerPrefs.SetString ("vehicle","v22");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission30";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission30";
					Application.LoadLevel ("temp_scene");
				}
			}

			if(Mission1.mission == 131){
				PlayerPrefs.SetString ("vehicle","v22");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission31";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission31";
					Application.LoadLevel ("temp_scene");
				}
			}

			if(Mission1.mission == 132){
				// Pavehawk is stored for missions 132, 133 and 135.
				PlayerPrefs.SetString ("vehicle","pavehawk");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission32";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission32";
					Application.LoadLevel ("temp_scene");
				}
			}

			if(Mission1.mission == 133){
				PlayerPrefs.SetString ("vehicle","pavehawk");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission33";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission33";
					Application.LoadLevel ("temp_scene");
				}
			}

			if(Mission1.mission == 134){
				PlayerPrefs.SetString ("vehicle","chinook");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission34";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission34";
					Application.LoadLevel ("temp_scene");
				}
			}

			if(Mission1.mission == 135){
				PlayerPrefs.SetString ("vehicle","pavehawk");
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_mission35";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "mission35";
					Application.LoadLevel ("temp_scene");
				}
			}
			// Mission 1 is free flight. Nothing here writes the vehicle, so it uses whatever
			// PlayerPrefs already holds under vehicle, paired with Mission1.location. The location
			// fixes the level number (mountains 9, desert 10, tropical 11, carrier 12, afghanistan
			// 13, vietnam 14), and the scene is Level_, the number, an underscore and the vehicle.
			// Example: cobra on the carrier with lowRes set gives LO_Level_12_cobra. Fifteen
			// vehicles times six locations make ninety checks; any other pair loads nothing.
			if(Mission1.mission == 1){
				// uh-60
				if(PlayerPrefs.GetString ("vehicle")== "uh60" && Mission1.location == "desert"){
					// Same low-resolution rule as the numbered missions. The LO_ variant only adds
					// the prefix; the level number and vehicle parts are unchanged.
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_10_uh60";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_10_uh60";
						Application.LoadLevel("temp_scene");
					}
				}
				// Blocks are not ordered by level number: for uh60, mountains (9) follows desert
				// (10), while the other vehicles list mountains first. The order has no effect,
				// because at most one vehicle and location pair can be true.
				if(PlayerPrefs.GetString ("vehicle")== "uh60" && Mission1.location == "mountains"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_9_uh60";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_9_uh60";
						Application.LoadLevel ("temp_scene");
					}
				}
				
				// Tropical maps to level 11, the same level that every tutorial scene in the
				// tutorial path uses.
				if(PlayerPrefs.GetString ("vehicle")== "uh60" && Mission1.location == "tropical"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_11_uh60";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_11_uh60";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				// Carrier maps to level 12 for every vehicle in this path.
				if(PlayerPrefs.GetString ("vehicle")== "uh60" && Mission1.location == "carrier"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_12_uh60";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_12_uh60";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				// Afghanistan maps to level 13 and vietnam to level 14, the two highest numbers in
				// this path.
				if(PlayerPrefs.GetString ("vehicle")== "uh60" && Mission1.location == "afghanistan"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_13_uh60";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_13_uh60";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "uh60" && Mission1.location == "vietnam"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_14_uh60";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_14_uh60";
						Application.LoadLevel ("temp_scene");
					}
				}		
				// mi8
				if(PlayerPrefs.GetString ("vehicle")== "mi8" && Mission1.location == "mountains"){
					// The mi8 group mirrors uh60: the same six locations and level numbers, with
					// mi8 as the scene suffix. Mission 11 is the only numbered mission that saves
					// this vehicle.
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_9_mi8";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_9_mi8";
						Application.LoadLevel ("temp_scene");
					}
				}
				if(PlayerPrefs.GetString ("vehicle")== "mi8" && Mission1.location == "desert"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_10_mi8";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_10_mi8";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "mi8" && Mission1.location == "tropical"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_11_mi8";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_11_mi8";
						Application.LoadLevel ("temp_scene");
					}
				}	
				if(PlayerPrefs.GetString ("vehicle")== "mi8" && Mission1.location == "carrier"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_12_mi8";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_12_mi8";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "mi8" && Mission1.location == "afghanistan"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_13_mi8";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_13_mi8";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "mi8" && Mission1.location == "vietnam"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_14_mi8";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_14_mi8";
						Application.LoadLevel ("temp_scene");
					}
				}			
				// apache
				if(PlayerPrefs.GetString ("vehicle")== "apache" && Mission1.location == "mountains"){
					// The numbered missions overwrite the saved vehicle, so after missions 13, 113
					// or 116 the key reads apache, and a later mission-1 launch lands in this
					// group unless something else changes the key.
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_9_apache";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_9_apache";
						Application.LoadLevel ("temp_scene");
					}
				}
				if(PlayerPrefs.GetString ("vehicle")== "apache" && Mission1.location == "desert"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_10_apache";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_10_apache";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "apache" && Mission1.location == "tropical"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_11_apache";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_11_apache";
						Application.LoadLevel ("temp_scene");
					}
				}	
				if(PlayerPrefs.GetString ("vehicle")== "apache" && Mission1.location == "carrier"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_12_apache";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_12_apache";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "apache" && Mission1.location == "afghanistan"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_13_apache";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_13_apache";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "apache" && Mission1.location == "vietnam"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_14_apache";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_14_apache";
						Application.LoadLevel ("temp_scene");
					}
				}	
				// uh1
				if(PlayerPrefs.GetString ("vehicle")== "uh1" && Mission1.location == "mountains"){
					// The uh1 group; missions 15 and 121 are the numbered missions that save this
					// vehicle.
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_9_uh1";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_9_uh1";
						Application.LoadLevel ("temp_scene");
					}
				}
				if(PlayerPrefs.GetString ("vehicle")== "uh1" && Mission1.location == "desert"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_10_uh1";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_10_uh1";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "uh1" && Mission1.location == "tropical"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_11_uh1";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_11_uh1";
						Application.LoadLevel ("temp_scene");
					}
				}	
				if(PlayerPrefs.GetString ("vehicle")== "uh1" && Mission1.location == "carrier"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_12_uh1";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_12_uh1";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "uh1" && Mission1.location == "afghanistan"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_13_uh1";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_13_uh1";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "uh1" && Mission1.location == "vietnam"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_14_uh1";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_14_uh1";
						Application.LoadLevel ("temp_scene");
					}
				}	
				// oh6
				if(PlayerPrefs.GetString ("vehicle")== "oh6" && Mission1.location == "mountains"){
					// The oh6 group; missions 14 and 112 save this vehicle before loading.
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_9_oh6";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_9_oh6";
						Application.LoadLevel ("temp_scene");
					}
				}
				if(PlayerPrefs.GetString ("vehicle")== "oh6" && Mission1.location == "desert"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_10_oh6";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_10_oh6";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "oh6" && Mission1.location == "tropical"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_11_oh6";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_11_oh6";
						Application.LoadLevel ("temp_scene");
					}
				}	
				if(PlayerPrefs.GetString ("vehicle")== "oh6" && Mission1.location == "carrier"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_12_oh6";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_12_oh6";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "oh6" && Mission1.location == "afghanistan"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_13_oh6";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_13_oh6";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "oh6" && Mission1.location == "vietnam"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_14_oh6";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_14_oh6";
						Application.LoadLevel ("temp_scene");
					}
				}	
				// mi24
				if(PlayerPrefs.GetString ("vehicle")== "mi24" && Mission1.location == "mountains"){
					// The mi24 group; missions 17 and 110 save mi24, so free flight after either
					// of them uses these scenes.
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_9_mi24";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_9_mi24";
						Application.LoadLevel ("temp_scene");
					}
				}
				if(PlayerPrefs.GetString ("vehicle")== "mi24" && Mission1.location == "desert"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_10_mi24";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_10_mi24";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "mi24" && Mission1.location == "tropical"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_11_mi24";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_11_mi24";
						Application.LoadLevel ("temp_scene");
					}
				}	
				if(PlayerPrefs.GetString ("vehicle")== "mi24" && Mission1.location == "carrier"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_12_mi24";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_12_mi24";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "mi24" && Mission1.location == "afghanistan"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_13_mi24";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_13_mi24";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "mi24" && Mission1.location == "vietnam"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_14_mi24";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_14_mi24";
						Application.LoadLevel ("temp_scene");
					}
				}	
				// ka50
				if(PlayerPrefs.GetString ("vehicle")== "ka50" && Mission1.location == "mountains"){
					// The ka50 group; mission 18 is the only numbered mission that saves ka50.
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_9_ka50";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_9_ka50";
						Application.LoadLevel ("temp_scene");
					}
				}
				if(PlayerPrefs.GetString ("vehicle")== "ka50" && Mission1.location == "desert"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_10_ka50";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_10_ka50";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "ka50" && Mission1.location == "tropical"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_11_ka50";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_11_ka50";
						Application.LoadLevel ("temp_scene");
					}
				}	
				if(PlayerPrefs.GetString ("vehicle")== "ka50" && Mission1.location == "carrier"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_12_ka50";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_12_ka50";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "ka50" && Mission1.location == "afghanistan"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_13_ka50";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_13_ka50";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "ka50" && Mission1.location == "vietnam"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_14_ka50";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_14_ka50";
						Application.LoadLevel ("temp_scene");
					}
				}	
				//cobra
				if(PlayerPrefs.GetString ("vehicle")== "cobra" && Mission1.location == "mountains"){
					// The cobra group, reached after missions 111, 114 or 122 have saved cobra, or
					// from any other write of that value.
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_9_cobra";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_9_cobra";
						Application.LoadLevel ("temp_scene");
					}
				}
				if(PlayerPrefs.GetString ("vehicle")== "cobra" && Mission1.location == "desert"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_10_cobra";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_10_cobra";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "cobra" && Mission1.location == "tropical"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_11_cobra";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_11_cobra";
						Application.LoadLevel ("temp_scene");
					}
				}	
				if(PlayerPrefs.GetString ("vehicle")== "cobra" && Mission1.location == "carrier"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_12_cobra";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_12_cobra";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "cobra" && Mission1.location == "afghanistan"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_13_cobra";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_13_cobra";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "cobra" && Mission1.location == "vietnam"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_14_cobra";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_14_cobra";
						Application.LoadLevel ("temp_scene");
					}
				}	
				//chinook
				if(PlayerPrefs.GetString ("vehicle")== "chinook" && Mission1.location == "mountains"){
					// The chinook group, the vehicle saved by the largest number of numbered
					// missions.
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_9_chinook";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_9_chinook";
						Application.LoadLevel ("temp_scene");
					}
				}
				if(PlayerPrefs.GetString ("vehicle")== "chinook" && Mission1.location == "desert"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_10_chinook";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_10_chinook";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "chinook" && Mission1.location == "tropical"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_11_chinook";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_11_chinook";
						Application.LoadLevel ("temp_scene");
					}
				}	
				if(PlayerPrefs.GetString ("vehicle")== "chinook" && Mission1.location == "carrier"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_12_chinook";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_12_chinook";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "chinook" && Mission1.location == "afghanistan"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_13_chinook";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_13_chinook";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "chinook" && Mission1.location == "vietnam"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_14_chinook";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_14_chinook";
						Application.LoadLevel ("temp_scene");
					}
				}
				//ch53
				if(PlayerPrefs.GetString ("vehicle")== "ch53" && Mission1.location == "mountains"){
					// The ch53 group; missions 119 and 120 save this vehicle.
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_9_ch53";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_9_ch53";
						Application.LoadLevel ("temp_scene");
					}
				}
				if(PlayerPrefs.GetString ("vehicle")== "ch53" && Mission1.location == "desert"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_10_ch53";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_10_ch53";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "ch53" && Mission1.location == "tropical"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_11_ch53";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_11_ch53";
						Application.LoadLevel ("temp_scene");
					}
				}	
				if(PlayerPrefs.GetString ("vehicle")== "ch53" && Mission1.location == "carrier"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_12_ch53";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_12_ch53";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "ch53" && Mission1.location == "afghanistan"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_13_ch53";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_13_ch53";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "ch53" && Mission1.location == "vietnam"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_14_ch53";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_14_ch53";
						Application.LoadLevel ("temp_scene");
					}
				}
				//kiowa
				if(PlayerPrefs.GetString ("vehicle")== "kiowa" && Mission1.location == "mountains"){
					// The kiowa group; missions 123 and 124 save kiowa.
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_9_kiowa";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_9_kiowa";
						Application.LoadLevel ("temp_scene");
					}
				}
				if(PlayerPrefs.GetString ("vehicle")== "kiowa" && Mission1.location == "desert"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_10_kiowa";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_10_kiowa";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "kiowa" && Mission1.location == "tropical"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_11_kiowa";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_11_kiowa";
						Application.LoadLevel ("temp_scene");
					}
				}	
				if(PlayerPrefs.GetString ("vehicle")== "kiowa" && Mission1.location == "carrier"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_12_kiowa";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_12_kiowa";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "kiowa" && Mission1.location == "afghanistan"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_13_kiowa";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_13_kiowa";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "kiowa" && Mission1.location == "vietnam"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_14_kiowa";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_14_kiowa";
						Application.LoadLevel ("temp_scene");
					}
				}
				//tiger
				if(PlayerPrefs.GetString ("vehicle")== "tiger" && Mission1.location == "mountains"){
					// The tiger group; missions 125 and 126 save tiger.
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_9_tiger";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_9_tiger";
						Application.LoadLevel ("temp_scene");
					}
				}
				if(PlayerPrefs.GetString ("vehicle")== "tiger" && Mission1.location == "desert"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_10_tiger";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_10_tiger";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "tiger" && Mission1.location == "tropical"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_11_tiger";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_11_tiger";
						Application.LoadLevel ("temp_scene");
					}
				}	
				if(PlayerPrefs.GetString ("vehicle")== "tiger" && Mission1.location == "carrier"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_12_tiger";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_12_tiger";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "tiger" && Mission1.location == "afghanistan"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_13_tiger";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_13_tiger";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "tiger" && Mission1.location == "vietnam"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_14_tiger";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_14_tiger";
						Application.LoadLevel ("temp_scene");
					}
				}
				//stealthhawk
				if(PlayerPrefs.GetString ("vehicle")== "stealthhawk" && Mission1.location == "mountains"){
					// The stealthhawk group; missions 127 and 128 save this vehicle.
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_9_stealthhawk";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_9_stealthhawk";
						Application.LoadLevel ("temp_scene");
					}
				}
				if(PlayerPrefs.GetString ("vehicle")== "stealthhawk" && Mission1.location == "desert"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_10_stealthhawk";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_10_stealthhawk";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "stealthhawk" && Mission1.location == "tropical"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_11_stealthhawk";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_11_stealthhawk";
						Application.LoadLevel ("temp_scene");
					}
				}	
				if(PlayerPrefs.GetString ("vehicle")== "stealthhawk" && Mission1.location == "carrier"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_12_stealthhawk";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_12_stealthhawk";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "stealthhawk" && Mission1.location == "afghanistan"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_13_stealthhawk";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_13_stealthhawk";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "stealthhawk" && Mission1.location == "vietnam"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_14_stealthhawk";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_14_stealthhawk";
						Application.LoadLevel ("temp_scene");
					}
				}
				//v22
				if(PlayerPrefs.GetString ("vehicle")== "v22" && Mission1.location == "mountains"){
					// The v22 group, with the same six level numbers as every other vehicle.
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_9_v22";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_9_v22";
						Application.LoadLevel ("temp_scene");
					}
				}
				if(PlayerPrefs.GetString ("vehicle")== "v22" && Mission1.location == "desert"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_10_v22";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_10_v22";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "v22" && Mission1.location == "tropical"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_11_v22";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_11_v22";
						Application.LoadLevel ("temp_scene");
					}
				}	
				if(PlayerPrefs.GetString ("vehicle")== "v22" && Mission1.location == "carrier"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_12_v22";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_12_v22";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "v22" && Mission1.location == "afghanistan"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_13_v22";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_13_v22";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "v22" && Mission1.location == "vietnam"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_14_v22";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_14_v22";
						Application.LoadLevel ("temp_scene");
					}
				}
				//pavehawk
				if(PlayerPrefs.GetString ("vehicle")== "pavehawk" && Mission1.location == "mountains"){
					// The pavehawk group, the last vehicle the mission-1 path tests.
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_9_pavehawk";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_9_pavehawk";
						Application.LoadLevel ("temp_scene");
					}
				}
				if(PlayerPrefs.GetString ("vehicle")== "pavehawk" && Mission1.location == "desert"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_10_pavehawk";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_10_pavehawk";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "pavehawk" && Mission1.location == "tropical"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_11_pavehawk";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_11_pavehawk";
						Application.LoadLevel ("temp_scene");
					}
				}	
				if(PlayerPrefs.GetString ("vehicle")== "pavehawk" && Mission1.location == "carrier"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_12_pavehawk";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_12_pavehawk";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				if(PlayerPrefs.GetString ("vehicle")== "pavehawk" && Mission1.location == "afghanistan"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_13_pavehawk";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_13_pavehawk";
						Application.LoadLevel ("temp_scene");
					}
				}	
				
				// Last pair checked. If the saved vehicle or the location matched nothing, this
				// path ends without loading, and the same checks run again next frame while
				// flySimulation stays set.
				if(PlayerPrefs.GetString ("vehicle")== "pavehawk" && Mission1.location == "vietnam"){
					if (Resolution_script.lowRes || Screen.width == 960) {
						temp_load = "LO_Level_14_pavehawk";
						Application.LoadLevel ("temp_scene");
					} else {
						temp_load = "Level_14_pavehawk";
						Application.LoadLevel ("temp_scene");
					}
				}
			}
		
		} else if (ControlsInfo.flyTutorial) {
			// Read-modify-write of the saved tutorial count: a stored 2 becomes 3. It runs before
			// the vehicle is checked, so the count rises even when no tutorial scene matches, and
			// it rises once for every frame this path runs. The static tutorial field is left
			// unchanged.
			int tutorialCount = PlayerPrefs.GetInt ("tutorial");
			PlayerPrefs.SetInt ("tutorial", tutorialCount + 1); 

			// Every tutorial is a level 11 scene with a _tutorial suffix. Only the saved vehicle
			// picks the scene; Mission1.mission and Mission1.location are not consulted here, and
			// stopMusic is not touched.
			if(PlayerPrefs.GetString ("vehicle")== "uh60"){
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_Level_11_uh60_tutorial";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "Level_11_uh60_tutorial";
					Application.LoadLevel ("temp_scene");
				}
			}	
			// mi8 has no tutorial scene of its own and loads the uh60 one; uh1, oh6 and ch53 do
			// the same.
			if(PlayerPrefs.GetString ("vehicle")== "mi8"){
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_Level_11_uh60_tutorial";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "Level_11_uh60_tutorial";
					Application.LoadLevel ("temp_scene");
				}
			}	
			
			// Apache, mi24, ka50, cobra, chinook, kiowa, tiger, stealthhawk, v22 and pavehawk each
			// load a tutorial named after themselves.
			if(PlayerPrefs.GetString ("vehicle")== "apache"){
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_Level_11_apache_tutorial";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "Level_11_apache_tutorial";
					Application.LoadLevel ("temp_scene");
				}
			}	
			
			// uh1 also loads the uh60 tutorial.
			if(PlayerPrefs.GetString ("vehicle")== "uh1"){
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_Level_11_uh60_tutorial";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "Level_11_uh60_tutorial";
					Application.LoadLevel ("temp_scene");
				}
			}	
			// oh6 also loads the uh60 tutorial.
			if(PlayerPrefs.GetString ("vehicle")== "oh6"){
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_Level_11_uh60_tutorial";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "Level_11_uh60_tutorial";
					Application.LoadLevel ("temp_scene");
				}
			}	
			
			// mi24 loads its own tutorial scene, with the usual LO_ prefix rule.
			if(PlayerPrefs.GetString ("vehicle")== "mi24"){
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_Level_11_mi24_tutorial";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "Level_11_mi24_tutorial";
					Application.LoadLevel ("temp_scene");
				}
			}	
			
			if(PlayerPrefs.GetString ("vehicle")== "ka50"){
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_Level_11_ka50_tutorial";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "Level_11_ka50_tutorial";
					Application.LoadLevel ("temp_scene");
				}
			}
			if(PlayerPrefs.GetString ("vehicle")== "cobra"){
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_Level_11_cobra_tutorial";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "Level_11_cobra_tutorial";
					Application.LoadLevel ("temp_scene");
				}
			}		
			if(PlayerPrefs.GetString ("vehicle")== "chinook"){
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_Level_11_chinook_tutorial";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "Level_11_chinook_tutorial";
					Application.LoadLevel ("temp_scene");
				}
			}
			
			// ch53 loads the uh60 tutorial, the last of the five vehicles that share it.
			if(PlayerPrefs.GetString ("vehicle")== "ch53"){
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_Level_11_uh60_tutorial";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "Level_11_uh60_tutorial";
					Application.LoadLevel ("temp_scene");
				}
			}
			
			if(PlayerPrefs.GetString ("vehicle")== "kiowa"){
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_Level_11_kiowa_tutorial";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "Level_11_kiowa_tutorial";
					Application.LoadLevel ("temp_scene");
				}
			}
			
			if(PlayerPrefs.GetString ("vehicle")== "tiger"){
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_Level_11_tiger_tutorial";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "Level_11_tiger_tutorial";
					Application.LoadLevel ("temp_scene");
				}
			}
			
			if(PlayerPrefs.GetString ("vehicle")== "stealthhawk"){
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_Level_11_stealthhawk_tutorial";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "Level_11_stealthhawk_tutorial";
					Application.LoadLevel ("temp_scene");
				}
			}		
			
			if(PlayerPrefs.GetString ("vehicle")== "v22"){
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_Level_11_v22_tutorial";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "Level_11_v22_tutorial";
					Application.LoadLevel ("temp_scene");
				}
			}	
			
			// Last vehicle tested. Any other saved value, including one never written, loads
			// nothing, yet the count has already been raised.
			if(PlayerPrefs.GetString ("vehicle")== "pavehawk"){
				if (Resolution_script.lowRes || Screen.width == 960) {
					temp_load = "LO_Level_11_pavehawk_tutorial";
					Application.LoadLevel ("temp_scene");
				} else {
					temp_load = "Level_11_pavehawk_tutorial";
					Application.LoadLevel ("temp_scene");
				}
			}	
		}
	}

	
	
		/// <summary>
		/// A coroutine: calling it only creates an iterator, and nothing runs until it is passed to
		/// StartCoroutine. When started while simulation_btn.flySimulation is true, it waits half a
		/// second of scaled time and then one more frame; otherwise it ends at once. It changes no
		/// state.
		/// </summary>
		public IEnumerator Delay() {

		// The flag is read once, when the coroutine first runs. Clearing it during the wait does
		// not cut the wait short.
		if (simulation_btn.flySimulation) {
			// Scaled time: Start sets Time.timeScale to 1, so this lasts half a real second, while
			// a timeScale of 0 would hold it indefinitely.
			yield return new WaitForSeconds(0.5f);
			// Adds one extra frame after the half-second before the coroutine finishes.
			yield return null;
		}//flySimulation
		
	}//IEnumerator Delay() 
	
	
		/// <summary>
		/// Also a coroutine that must go through StartCoroutine. It suspends for a zero-length wait
		/// and then one frame, and does nothing else.
		/// </summary>
		public IEnumerator LoadScene() {

		// A zero-second WaitForSeconds still suspends the coroutine, so execution resumes on a
		// later frame rather than immediately.
		yield return new WaitForSeconds(0f);
		yield return null;

	}
	
}
}
