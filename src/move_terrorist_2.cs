/*
 * Configures animation layers and wrap modes in Awake. Once die_played is true, it makes the
 * Rigidbody kinematic one second later and sets dead. Each LateUpdate with die_played true starts
 * Delay, but only calls made while dead is still false do anything.
 */
using UnityEngine;
using System.Collections;

public class move_terrorist_2 : MonoBehaviour {
	
	public bool	staying = true;
	public bool	die_played;
	public bool	squak_played;
	public bool dead;
	
	// Use this for initialization
	public void Awake() {
		die_played = false;
		squak_played = false;
		dead = false;
		
		
		GetComponent<Animation>()["walk"].layer = 0;
		GetComponent<Animation>()["die_spin"].layer = 1;
		GetComponent<Animation>()["staying"].layer = 2;
		GetComponent<Animation>()["stand_to_squak"].layer = 3;
		GetComponent<Animation>()["squak_to_stand"].layer = 4;
		GetComponent<Animation>()["hide"].layer = 5;
	
		GetComponent<Animation>().wrapMode = WrapMode.Loop;
		GetComponent<Animation>()["die_spin"].wrapMode = WrapMode.Once;
		GetComponent<Animation>()["stand_to_squak"].wrapMode = WrapMode.Once;
		GetComponent<Animation>()["squak_to_stand"].wrapMode = WrapMode.Once;
		GetComponent<Animation>()["hide"].wrapMode = WrapMode.Once;
		// Overwrites the layer 0 set above, so walk ends on layer 2, the same layer as staying.
		GetComponent<Animation>()["walk"].layer = 2;
	}
	
	public void LateUpdate(){
		if(die_played==true){
			StartCoroutine( Delay() );
		}
	}
	
	public IEnumerator Delay(){
		// dead is set only after the wait, so every Delay started during that second passes this
		// check and sets isKinematic.
		if(dead==false){
			yield return new WaitForSeconds(1);
			GetComponent<Rigidbody>().isKinematic = true;
			dead = true;
		}
	}
}
