using UnityEngine;

public class Mission1 : MonoBehaviour {
	public static int mission;
	public static int airshow;
	public AudioClip click;
	public static string vehicle ;
	public static string location;

	// Use this for initialization
	public void Awake () {
		vehicle="uh60";
		mission = 0;
		
		PlayerPrefs.GetString("vehicle");
		PlayerPrefs.GetString("location");

	}
	
	// Update is called once per frame
	public void Update () {
		// Rereads both prefs every frame; an unset key gives an empty string.
		vehicle = PlayerPrefs.GetString("vehicle");
		location = PlayerPrefs.GetString("location");

	}
}
