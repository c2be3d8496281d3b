/*
 * Adds one to the saved startCount on each Awake. started holds the value read, which is 0 on the
 * first run.
 */
using UnityEngine;

public class startCount_script : MonoBehaviour {

	public static int started;
	public int counter;


	public void Awake()
	{
		started = PlayerPrefs.GetInt ("startCount");

		counter = 1;

		PlayerPrefs.SetInt("startCount", started + counter);

				
	}





}
