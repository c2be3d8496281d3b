/*
 * Sets up animation clips in Awake. All clips loop by default, while die_spin, stand_to_squak,
 * squak_to_stand and hide play once. die_spin is placed on layer 1, above the default layer 0 of
 * the other clips.
 */
using UnityEngine;

public class move_terrorist_1 : MonoBehaviour {
	public bool	staying = true;
	public bool	die_played;
	public bool	squak_played;

	// Use this for initialization
	public void Awake() {
		die_played = false;
		squak_played = false;
		
		GetComponent<Animation>()["die_spin"].layer = 1;
	
		GetComponent<Animation>().wrapMode = WrapMode.Loop;
		GetComponent<Animation>()["die_spin"].wrapMode = WrapMode.Once;
		GetComponent<Animation>()["stand_to_squak"].wrapMode = WrapMode.Once;
		GetComponent<Animation>()["squak_to_stand"].wrapMode = WrapMode.Once;
		GetComponent<Animation>()["hide"].wrapMode = WrapMode.Once;
	}
}
