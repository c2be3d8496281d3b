/*
 * Detects that the current mission is complete, records it in PlayerPrefs and shows a completion
 * banner the player can tap. Each frame, Update checks the shared mission number against that
 * mission's own completion flag and the crash flag. The first match saves progress, latches the
 * static missionComplete and starts Delay, which plays the sound, shows and fades the banner, and
 * later hides it. While the banner is up, tapping it sets the freeflight preference and loads the
 * menu scene. OnApplicationQuit rewrites the mission number if the game closes while the banner is
 * showing.
 */
using UnityEngine;
using System.Collections;
using ChartboostSDK;
using UnityEngine.Purchasing;

namespace SOLDANOR {
public class Mission_complete : MonoBehaviour {
	/// <summary>
	/// Static, so other scripts can read it and its value outlives scene loads; Awake sets it back
	/// to false for each new scene.
	/// </summary>
	public static bool missionComplete = false;
	public Texture2D guiComplete;
	public static int levelNumber = 0;
	public AudioClip audioBeep;
	/// <summary>
	/// True only while the banner is displayed; it gates tap handling in Update and the save in
	/// OnApplicationQuit.
	/// </summary>
	public bool showGUI = false;

	void Start () 
	{

	}

	/// <summary>
	/// Awake runs before any Update in this scene, so this reset clears a latch left true by the
	/// previous scene's tap or completion.
	/// </summary>
	void Awake ()
	{
		// Turns off the immediate-mode GUI layout pass for this behaviour.
		useGUILayout = false;

		missionComplete = false;
		// The banner stays hidden until Delay enables it and assigns guiComplete.
		GetComponent<GUITexture>().enabled=false;

		showGUI = false;
	}


	void Update ()
	{
		if (showGUI)
		{
			// Taps are handled only while showGUI is true. Delay sets it about 2 seconds after
			// completion and clears it roughly 15 seconds later.
			if (Input.GetMouseButtonDown(0))
			{
				// HitTest checks the screen point against the banner's screen rectangle, so taps
				// elsewhere are ignored.
				if (GetComponent<GUITexture>().HitTest(Input.mousePosition))
				{
					// Setting the latch here also stops every mission block below from starting
					// another Delay before the scene changes.
					missionComplete = true;

					if (GUI_guit.mission_GO != null)
					{
						PlayerPrefs.SetInt ("freeflight", 0);
					}
					else
					{
						PlayerPrefs.SetInt ("freeflight", 1);
					}

					if (Resolution_script.lowRes == true)
						Application.LoadLevel ("temp_scene_menu");
					else
						Application.LoadLevel ("temp_scene_menu");
				}
			}
		}

		//MISSION 0 COMPLETE
		if (target_waypoint.missionNr == 0 && Complete_mission_0.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			// Each block fires only when four conditions hold: the shared mission number equals
			// its index, that mission's own complete flag is set, the helicopter has not crashed
			// and nothing has completed yet. For missionNr 0 it stores 0 under mission_complete
			// and 1 under level0.
			PlayerPrefs.SetInt ("mission_complete", 0);
			PlayerPrefs.SetInt("level0", 1);
			// Latching before Delay starts matters: without it, the same block would match again
			// on the next frame and start another Delay, replaying the sound and banner.
			missionComplete = true;
			StartCoroutine(Delay());
		}

		//MISSION 1 COMPLETE
		if (target_waypoint.missionNr == 1 && Complete_mission_1.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			// The level key carries the same index as the branch, so mission 1 writes level1; a
			// new mission needs its own block with these four checks.
			PlayerPrefs.SetInt ("mission_complete", 1);
			PlayerPrefs.SetInt("level1", 1);
			missionComplete = true;
			StartCoroutine(Delay());
		}

		//MISSION 2 COMPLETE
		if (target_waypoint.missionNr == 2 && Complete_mission_2.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			PlayerPrefs.SetInt ("mission_complete", 2);
			PlayerPrefs.SetInt("level2", 1);
			missionComplete = true;
			StartCoroutine(Delay());
		}

		//MISSION 3 COMPLETE
		if (target_waypoint.missionNr == 3 && Complete_mission_3.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			PlayerPrefs.SetInt ("mission_complete", 3);
			PlayerPrefs.SetInt("level3", 1);
			missionComplete = true;
			StartCoroutine(Delay());
		}

		//MISSION 4 COMPLETE
		if (target_waypoint.missionNr == 4 && Complete_mission_4.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			PlayerPrefs.SetInt ("mission_complete", 4);
			PlayerPrefs.SetInt("level4", 1);
			missionComplete = true;
			StartCoroutine(Delay());
		}

		//MISSION 5 COMPLETE
		if (target_waypoint.missionNr == 5 && Complete_mission_5.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			PlayerPrefs.SetInt ("mission_complete", 5);
			PlayerPrefs.SetInt("level5", 1);
			missionComplete = true;
			StartCoroutine(Delay());
		}


		//MISSION 6 COMPLETE
		if (target_waypoint.missionNr == 6 && Complete_mission_6.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			PlayerPrefs.SetInt ("mission_complete", 6);
			PlayerPrefs.SetInt("level6", 1);
			missionComplete = true;
			StartCoroutine(Delay());
		}

		//MISSION 7 COMPLETE
		if (target_waypoint.missionNr == 7 && Complete_mission_7.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			PlayerPrefs.SetInt ("mission_complete", 7);
			PlayerPrefs.SetInt("level7", 1);
			missionComplete = true;
			StartCoroutine(Delay());
		}

		//MISSION 8 COMPLETE
		if (target_waypoint.missionNr == 8 && Complete_mission_8.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			PlayerPrefs.SetInt ("mission_complete", 8);
			PlayerPrefs.SetInt("level8", 1);
			missionComplete = true;
			StartCoroutine(Delay());
		}

		//MISSION 9 COMPLETE
		if (target_waypoint.missionNr == 9 && Complete_mission_9.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			PlayerPrefs.SetInt ("mission_complete", 9);
			PlayerPrefs.SetInt("level9", 1);
			missionComplete = true;
			StartCoroutine(Delay());
		}


		//MISSION 10 COMPLETE
		if (target_waypoint.missionNr == 10 && Complete_mission_10.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			PlayerPrefs.SetInt ("mission_complete", 10);
			PlayerPrefs.SetInt("level10", 1);
			missionComplete = true;
			StartCoroutine(Delay());
		}

		//MISSION 11 COMPLETE
		if (target_waypoint.missionNr == 11 && Complete_mission_11.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{

			PlayerPrefs.SetInt ("mission_complete", 11);
			PlayerPrefs.SetInt("level11", 1);
			missionComplete = true;
			StartCoroutine(Delay());
		}

		//MISSION 12 COMPLETE
		if (target_waypoint.missionNr == 12 && Complete_mission_12.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			PlayerPrefs.SetInt ("mission_complete", 12);
			PlayerPrefs.SetInt("level12", 1);
			missionComplete = true;
			StartCoroutine(Delay());
		}


		//MISSION 13 COMPLETE
		if (target_waypoint.missionNr == 13 && Complete_mission_13.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			PlayerPrefs.SetInt ("mission_complete", 13);
			PlayerPrefs.SetInt("level13", 1);
			missionComplete = true;
			StartCoroutine(Delay());
		}

		//MISSION 14 COMPLETE
		if (target_waypoint.missionNr == 14 && Complete_mission_14.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			PlayerPrefs.SetInt ("mission_complete", 14);
			PlayerPrefs.SetInt("level14", 1);
			missionComplete = true;
			StartCoroutine(Delay());
		}

	
		//MISSION 15 COMPLETE
		if (target_waypoint.missionNr == 15 && Complete_mission_15.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			PlayerPrefs.SetInt ("mission_complete", 15);
			PlayerPrefs.SetInt("level15", 1);
			missionComplete = true;
			StartCoroutine(Delay());
		}

		//MISSION 16 COMPLETE
		if (target_waypoint.missionNr == 16 && Complete_mission_16.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			PlayerPrefs.SetInt ("mission_complete", 16);
			PlayerPrefs.SetInt("level16", 1);
			missionComplete = true;
			StartCoroutine(Delay());
		}


		//MISSION 17 COMPLETE
		if (target_waypoint.missionNr == 17 && Complete_mission_17.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			PlayerPrefs.SetInt ("mission_complete", 17);
			PlayerPrefs.SetInt("level17", 1);
			missionComplete = true;
			StartCoroutine(Delay());
		}

		//MISSION 18 COMPLETE
		if (target_waypoint.missionNr == 18 && Complete_mission_18.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			PlayerPrefs.SetInt ("mission_complete", 18);
			PlayerPrefs.SetInt("level18", 1);
			missionComplete = true;
			StartCoroutine(Delay());
		}
		
		
		//MISSION 19 COMPLETE
		if (target_waypoint.missionNr == 19 && Complete_mission_19.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			PlayerPrefs.SetInt ("mission_complete", 19);
			PlayerPrefs.SetInt("level19", 1);
			missionComplete = true;
			StartCoroutine(Delay());
		}

		//MISSION 20 COMPLETE
		if (target_waypoint.missionNr == 20 && Complete_mission_20.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			PlayerPrefs.SetInt ("mission_complete", 20);
			PlayerPrefs.SetInt("level20", 1);
			missionComplete = true;
			StartCoroutine(Delay());
		}
		
		
		//MISSION 21 COMPLETE
		if (target_waypoint.missionNr == 21 && Complete_mission_21.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			PlayerPrefs.SetInt ("mission_complete", 21);
			PlayerPrefs.SetInt("level21", 1);
			missionComplete = true;
			StartCoroutine(Delay());
		}

		//MISSION 22 COMPLETE
		if (target_waypoint.missionNr == 22 && Complete_mission_22.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			PlayerPrefs.SetInt ("mission_complete", 22);
			PlayerPrefs.SetInt("level22", 1);
			missionComplete = true;
			StartCoroutine(Delay());
		}



		//MISSION 23 COMPLETE
		if (target_waypoint.missionNr == 23 && Complete_mission_23.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			PlayerPrefs.SetInt ("mission_complete", 23);
			PlayerPrefs.SetInt("level23", 1);
			missionComplete = true;
			StartCoroutine(Delay());
		}
		
		//MISSION 24 COMPLETE
		if (target_waypoint.missionNr == 24 && Complete_mission_24.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			PlayerPrefs.SetInt ("mission_complete", 24);
			PlayerPrefs.SetInt("level24", 1);
			missionComplete = true;
			StartCoroutine(Delay());
		}

		//MISSION 25 COMPLETE
		if (target_waypoint.missionNr == 25 && Complete_mission_25.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			PlayerPrefs.SetInt ("mission_complete", 25);
			PlayerPrefs.SetInt("level25", 1);
			missionComplete = true;
			StartCoroutine(Delay());
		}

		//MISSION 26 COMPLETE
		if (target_waypoint.missionNr == 26 && Complete_mission_26.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			PlayerPrefs.SetInt ("mission_complete", 26);
			PlayerPrefs.SetInt("level26", 1);
			missionComplete = true;
			StartCoroutine(Delay());
		}
		
		//MISSION 27 COMPLETE
		if (target_waypoint.missionNr == 27 && Complete_mission_27.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			PlayerPrefs.SetInt ("mission_complete", 27);
			PlayerPrefs.SetInt("level27", 1);
			missionComplete = true;
			StartCoroutine(Delay());
		}
		
		
		//MISSION 28 COMPLETE
		if (target_waypoint.missionNr == 28 && Complete_mission_28.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			PlayerPrefs.SetInt ("mission_complete", 28);
			PlayerPrefs.SetInt("level28", 1);
			missionComplete = true;
			StartCoroutine(Delay());
		}
		
		
		//MISSION 29 COMPLETE
		if (target_waypoint.missionNr == 29 && Complete_mission_29.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			PlayerPrefs.SetInt ("mission_complete", 29);
			PlayerPrefs.SetInt("level29", 1);
			missionComplete = true;
			StartCoroutine(Delay());
		}
		
		
		
		//MISSION 30 COMPLETE
		if (target_waypoint.missionNr == 30 && Complete_mission_30.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			PlayerPrefs.SetInt ("mission_complete", 30);
			PlayerPrefs.SetInt("level30", 1);
			missionComplete = true;
			StartCoroutine(Delay());
		}
		
		//MISSION 31 COMPLETE
		if (target_waypoint.missionNr == 31 && Complete_mission_31.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			PlayerPrefs.SetInt ("mission_complete", 31);
			PlayerPrefs.SetInt("level31", 1);
			missionComplete = true;
			StartCoroutine(Delay());
		}


		//MISSION 32 COMPLETE
		if (target_waypoint.missionNr == 32 && Complete_mission_32.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			PlayerPrefs.SetInt ("mission_complete", 32);
			PlayerPrefs.SetInt("level32", 1);
			missionComplete = true;
			StartCoroutine(Delay());
		}
		
		
		//MISSION 33 COMPLETE
		if (target_waypoint.missionNr == 33 && Complete_mission_33.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			PlayerPrefs.SetInt ("mission_complete", 33);
			PlayerPrefs.SetInt("level33", 1);
			missionComplete = true;
			StartCoroutine(Delay());
		}
		
		//MISSION 34 COMPLETE
		if (target_waypoint.missionNr == 34 && Complete_mission_34.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			PlayerPrefs.SetInt ("mission_complete", 34);
			PlayerPrefs.SetInt("level34", 1);
			missionComplete = true;
			StartCoroutine(Delay());
		}
		
		//MISSION 35COMPLETE
		if (target_waypoint.missionNr == 35 && Complete_mission_35.complete && !helicopter_script.crashedHelicopter && !missionComplete)
		{
			PlayerPrefs.SetInt ("mission_complete", 35);
			PlayerPrefs.SetInt("level35", 1);
			missionComplete = true;
			// A mission number above 35 or below 0 matches no block, so no progress is saved and
			// no banner appears.
			StartCoroutine(Delay());
		}
	}
	
	/// <summary>
	/// Runs once per completion: it waits 2 seconds, plays the sound and shows the banner, fades it
	/// for about 8 seconds, then waits one frame and 7 more seconds before hiding it. Update starts
	/// it with StartCoroutine, so it stops if this GameObject is deactivated or destroyed,
	/// including when another scene loads.
	/// </summary>
	public IEnumerator Delay () {
		yield return new WaitForSeconds(2f);

		// Plays whatever clip the AudioSource on this object holds.
		GetComponent<AudioSource>().Play();

		GetComponent<GUITexture>().enabled=true;
		// Assigning guiComplete here shows the completion image whatever texture the component
		// held before.
		GetComponent<GUITexture>().texture=guiComplete;

		// From here on, Update accepts taps on the banner and OnApplicationQuit may save.
		showGUI = true;

		// Yielding the nested coroutine waits for the fade loop to finish before the seven-second
		// hold begins.
		yield return StartCoroutine (Fade (1.0f, 0.0f, 2.0f));
		yield return null;

		yield return new WaitForSeconds(7);

		// Hiding the banner also ends tap handling, because showGUI is cleared next.
		GetComponent<GUITexture>().enabled=false;
		
		showGUI = false;
		// Until this line runs, mission_complete keeps the number written at completion, so a quit
		// or a tap-triggered scene load before this point leaves that number saved.
		PlayerPrefs.SetInt ("mission_complete", 0);

		yield return null;
	}

	/// <summary>
	/// Lerps the banner's alpha from startLevel to endLevel across frames; t advances by deltaTime
	/// times speed, and the loop ends once t reaches 1.
	/// </summary>
	public IEnumerator Fade(float startLevel, float endLevel, float duration) {

		// The 0.25 factor stretches the fade to four times duration: with duration 2, speed is
		// 0.125 per second and t reaches 1 after about 8 seconds.
		float speed = 0.25f / duration;
	
		for(float t = 0.0f; t < 1.0f; t += Time.deltaTime * speed){

			// Reads the current colour first so only its alpha changes.
			Color c = GetComponent<GUITexture>().color;
			// Alpha is set only while t is below 1, so the final value stays just short of
			// endLevel.
			c.a = Mathf.Lerp(startLevel, endLevel, t);
			GetComponent<GUITexture>().color = c;
			// Yielding null resumes on the next frame, so Time.deltaTime measures each step.
			yield return null;
		}
	}

	/// <summary>
	/// On quit while the banner shows after completion, stores the current mission number under
	/// mission_complete; numbers outside 0–35 write nothing.
	/// </summary>
	void OnApplicationQuit ()
	{
		// Both flags must hold, so quitting during the 2-second wait before the banner, or after
		// it hides, writes nothing here.
		if (missionComplete && showGUI)
		{
			// The switch writes the same number it tests, so missionNr 12 stores 12.
			switch (target_waypoint.missionNr)
			{
			case 0:
				PlayerPrefs.SetInt("mission_complete", 0);
				break;
			case 1:
				PlayerPrefs.SetInt("mission_complete", 1);
				break;
			case 2:
				PlayerPrefs.SetInt("mission_complete", 2);
				break;
			case 3:
				PlayerPrefs.SetInt("mission_complete", 3);
				break;	
			case 4:
				PlayerPrefs.SetInt("mission_complete", 4);
				break;	
			case 5:
				PlayerPrefs.SetInt("mission_complete", 5);
				break;
			case 6:
				PlayerPrefs.SetInt("mission_complete", 6);
				break;
			case 7:
				PlayerPrefs.SetInt("mission_complete", 7);
				break;	
			case 8:
				PlayerPrefs.SetInt("mission_complete", 8);
				break;	
			case 9:
				PlayerPrefs.SetInt("mission_complete", 9);
				break;
			case 10:
				PlayerPrefs.SetInt("mission_complete", 10);
				break;
			case 11:
				PlayerPrefs.SetInt("mission_complete", 11);
				break;	
			case 12:
				PlayerPrefs.SetInt("mission_complete", 12);
				break;	
			case 13:
				PlayerPrefs.SetInt("mission_complete", 13);
				break;
			case 14:
				PlayerPrefs.SetInt("mission_complete", 14);
				break;
			case 15:
				PlayerPrefs.SetInt("mission_complete", 15);
				break;	
			case 16:
				PlayerPrefs.SetInt("mission_complete", 16);
				break;	
			case 17:
				PlayerPrefs.SetInt("mission_complete", 17);
				break;
			case 18:
				PlayerPrefs.SetInt("mission_complete", 18);
				break;
			case 19:
				PlayerPrefs.SetInt("mission_complete", 19);
				break;	
			case 20:
				PlayerPrefs.SetInt("mission_complete", 20);
				break;	
			case 21:
				PlayerPrefs.SetInt("mission_complete", 21);
				break;
			case 22:
				PlayerPrefs.SetInt("mission_complete", 22);
				break;
			case 23:
				PlayerPrefs.SetInt("mission_complete", 23);
				break;
			case 24:
				PlayerPrefs.SetInt("mission_complete", 24);
				break;
			case 25:
				PlayerPrefs.SetInt("mission_complete", 25);
				break;	
			case 26:
				PlayerPrefs.SetInt("mission_complete", 26);
				break;	
			case 27:
				PlayerPrefs.SetInt("mission_complete", 27);
				break;
			case 28:
				PlayerPrefs.SetInt("mission_complete", 28);
				break;
			case 29:
				PlayerPrefs.SetInt("mission_complete", 29);
				break;
			case 30:
				PlayerPrefs.SetInt("mission_complete", 30);
				break;
			case 31:
				PlayerPrefs.SetInt("mission_complete", 31);
				break;
			case 32:
				PlayerPrefs.SetInt("mission_complete", 32);
				break;
			case 33:
				PlayerPrefs.SetInt("mission_complete", 33);
				break;
			case 34:
				PlayerPrefs.SetInt("mission_complete", 34);
				break;
			case 35:
				PlayerPrefs.SetInt("mission_complete", 35);
				break;	
			
			}
		}
	}
}
}
