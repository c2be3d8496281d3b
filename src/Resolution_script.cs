/*
 * Chooses the main menu scene at startup: Awake sets the static lowRes flag and resets the
 * Levels_open preference to 0, and Update then loads the low- or high-resolution menu.
 */
using UnityEngine;
using System.Collections;

public class Resolution_script : MonoBehaviour {
	
	public static bool lowRes;
	public static bool newIpadRes;
	public static bool ipad3;
	
	public void Awake () {
		if (Screen.width == 960) {
			lowRes = false;
		} else {
			lowRes = false;
		}

		PlayerPrefs.SetInt ("Levels_open", 0);
	}
	
	public void Update () {
		// Until Application.genuine reports true, no scene is loaded, and the check repeats every
		// frame.
		if (!Application.genuine)
			return;

		if (lowRes)
			Application.LoadLevel ("Main_menu_LO");
		else
			Application.LoadLevel ("Main_menu");
	}
	
	/// <summary>
	/// LOres and HIres, run as coroutines, load the matching menu after one second.
	/// </summary>
	public IEnumerator LOres () {
		yield return new WaitForSeconds (1f);
		Application.LoadLevel ("Main_menu_LO");
		yield return null;
	}
	
	public IEnumerator HIres () {
		yield return new WaitForSeconds (1f);

		{
			Application.LoadLevel ("Main_menu");
		}
		yield return null;
	}
}
