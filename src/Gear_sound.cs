/*
 * Plays the gear sound when a collision's relative speed exceeds 2.
 */
using UnityEngine;

public class Gear_sound : MonoBehaviour {
	public AudioSource gearSoundSrc;
	
	public void OnCollisionEnter(Collision other) {
        	if(other.relativeVelocity.magnitude > 2) {
		        	gearSoundSrc.Play();
        	}
	}	
	
}
