/*
 * Resets the shared static counter stav to zero whenever this component awakes.
 */
using UnityEngine;

public class NOTE_variables : MonoBehaviour {
	
	public static int stav;
	
	
	void Awake () {
		
		stav = 0;
		
	}
	

}
