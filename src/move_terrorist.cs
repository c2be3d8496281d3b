/*
 * Assigns walk, die_spin and staying to layers 0, 1 and 2, and loops every clip except die_spin,
 * which plays once.
 */
using UnityEngine;

public class move_terrorist : MonoBehaviour {
	public bool die_played;

	void Awake () 
	{
		die_played = false;			
		GetComponent<Animation>()["walk"].layer=0;
		GetComponent<Animation>()["die_spin"].layer=1;
		GetComponent<Animation>()["staying"].layer=2;	
		GetComponent<Animation>().wrapMode = WrapMode.Loop;
		GetComponent<Animation>()["die_spin"].wrapMode = WrapMode.Once;
	}
	

	void Update () 
	{		

	}
}
