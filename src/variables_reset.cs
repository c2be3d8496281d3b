/*
 * Whenever an instance wakes, sets the static musicPlay flag to true; music's Update reads it to
 * decide whether to keep the music object.
 */
using UnityEngine;

public class variables_reset : MonoBehaviour 
{
	public static bool musicPlay;
	
	public void Awake () 
	{
		musicPlay = true;
		
		if(Application.loadedLevelName != "Main_menu" && Application.loadedLevelName != "LO_Main_menu")
		{
		}
	}
}
