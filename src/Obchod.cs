using UnityEngine;

/// <summary>
/// Shop state shared by the menu buttons: game_started is set when a flight or mission is started.
/// </summary>
public class Obchod : MonoBehaviour {

	public static bool game_started;
}
