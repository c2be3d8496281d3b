/*
 * A landing trigger with two jobs. In mission 4 it sets landed or fails the mission, depending on
 * lod_vip.splneno. On a slow, uncrashed touchdown it grants a one-time boat landing reward, whose
 * state lives in PlayerPrefs so later runs skip it.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class lod_land_trigger : MonoBehaviour {
		public GameObject player;
		public static bool landed;
		public static bool boat_landing;
		public GameObject achievement_audio;
		private AudioSource audioSource;
		
		public void Awake () {
			landed = false;
			player = GameObject.Find ("Collider");
			// GetInt returns 0 for a missing key, so a fresh install takes this branch and looks
			// up the audio object the reward needs.
			if (PlayerPrefs.GetInt ("Land_on_boat") == 0) {
				boat_landing = false;
				achievement_audio = GameObject.Find("_Achievements");
			} else {
				boat_landing = true;
			}
		}
	
		public void OnTriggerExit(Collider other)
		{
			if (other.gameObject == player) {
				// Clearing landed on exit means Complete_mission_4 only finishes while the
				// helicopter is still inside the trigger.
				landed = false;
			}
		}
		
		public void OnTriggerEnter(Collider other)
		{
			if (target_waypoint.missionNr == 4) {
				if (other.gameObject == player || other.gameObject.name == "coll_lod") {
					if (helicopter_script.crashedHelicopter == false) {
						if (lod_vip.splneno == true) {
							landed = true;
						} else {
							GetComponent<AudioSource>().Play();
							Mission_failed.missionFailed = true;
						}
					}
				}
			}
			
			
			if (boat_landing == false) {
				if (other.gameObject == player || other.gameObject.name == "coll_lod" || other.gameObject.name == "wheel_colliderL" || other.gameObject.name == "wheel_colliderR") {
					if (helicopter_script.rotor_Velocity < 0.45f){
						if (helicopter_script.crashedHelicopter == false) {
							if (boat_landing == false) {
								KTGameCenter.SharedCenter().SubmitAchievement (100, "boat_landing", true);
								_Achievement.previous_points = PlayerPrefs.GetInt("achievement_points");
								// Adds 80 to the stored total, for example 120 becomes 200, which
								// is then both submitted and saved.
								_Achievement.leaderBoard = _Achievement.previous_points + 80;
								KTGameCenter.SharedCenter().SubmitScore(_Achievement.leaderBoard, "achievement_points");
								PlayerPrefs.SetInt ("achievement_points", _Achievement.leaderBoard);
								achievement_audio.GetComponent<AudioSource>().Play();
								PlayerPrefs.SetInt ("Land_on_boat", 1);
								boat_landing = true;
							}
						}
					}
				}
			}
		}
	}
}
