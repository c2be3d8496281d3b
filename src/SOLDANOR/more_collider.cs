/*
 * Marks the helicopter as underwater when its named parts hit or enter this object. It also grants
 * a one-time water-landing achievement, whose done state lives in the water_land preference.
 */
using UnityEngine;
using ChartboostSDK;

namespace SOLDANOR {
public class more_collider : MonoBehaviour {

	public GameObject player;
	public GameObject achievement_audio;
	public static bool landed;
	public static bool underwater;
	public static bool water_landing = false;

	void Awake ()
	{
		underwater = false;
		landed = false;
		player = GameObject.Find ("Collider");

		// The achievement audio object is looked up only while the award is still pending, the
		// only case that plays it.
		if (PlayerPrefs.GetInt ("water_land") == 0 )
		{
		water_landing = false;
		achievement_audio = GameObject.Find("_Achievements");
		}
		else
		{
			water_landing = true;
		}
	}

	void OnCollisionEnter (Collision other) {
		if (other.gameObject == player || other.gameObject.name == "player_Helicopter" || other.gameObject.name == "Collider2" || other.gameObject.name == "main_Rotor") {
		
			if (water_landing == false)
			{
				KTGameCenter.SharedCenter ().SubmitAchievement (100, "water_land", true );
				
				// Adds 80 to the stored total (for example, 500 becomes 580), submits it as the
				// score and writes it back.
				_Achievement.previous_points = PlayerPrefs.GetInt("achievement_points");
				_Achievement.leaderBoard = _Achievement.previous_points + 80;
				
				KTGameCenter.SharedCenter ().SubmitScore( _Achievement.leaderBoard, "achievement_points" );
				
				PlayerPrefs.SetInt ("achievement_points", _Achievement.leaderBoard);
				
				achievement_audio.GetComponent<AudioSource>().Play();
				
				// Saving 1 here keeps later sessions from awarding the achievement again; the
				// static flag stops repeats within this session.
				PlayerPrefs.SetInt ("water_land", 1);

				water_landing = true;
				
			}
			underwater = true;
		}
	}

	void OnTriggerEnter (Collider col) {
		if (col.gameObject.name == "main_Rotor" || col.gameObject.name == "rotor_down") {
			underwater = true;
		}
	}
}
}
