/*
 * Loads four saved counters from PlayerPrefs into static fields when the component starts, so
 * other scripts can read them without a reference to this object. The reload method repeats the
 * same four reads.
 */
using UnityEngine;

public class GameCenter : MonoBehaviour
{
    public static int leaderBoard;
    public static int crashes;
    public static int vehicles;
    public static int buildings;
    public static string leaderboardID= string.Empty;
    public static string achievementID= string.Empty;
    private string scoreText = string.Empty;
    private string achievementText = string.Empty;
    public void Start(){
        // PlayerPrefs.GetInt returns 0 for a key never saved, so a fresh install starts every
        // counter at zero.
        leaderBoard = PlayerPrefs.GetInt("achievement_points");
        crashes = PlayerPrefs.GetInt("crashes");
        vehicles = PlayerPrefs.GetInt("destroyed_vehicles");
        buildings= PlayerPrefs.GetInt("destroyed_buildings");
    }
    private void LeaderBoard_reload (){
        leaderBoard = PlayerPrefs.GetInt("achievement_points");
        crashes = PlayerPrefs.GetInt("crashes");
        vehicles = PlayerPrefs.GetInt("destroyed_vehicles");
        buildings= PlayerPrefs.GetInt("destroyed_buildings");
    }
    
    private void Achievement_reload (){
	
    }
}
