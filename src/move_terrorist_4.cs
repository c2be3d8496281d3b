/*
 * Configures animation wrap modes and layers in Awake, with die_spin on 1 and walk on 2. One
 * second after die_played becomes true, it makes the Rigidbody kinematic and sets dead.
 */
using UnityEngine;
using System.Collections;

public class move_terrorist_4 : MonoBehaviour {
	
	public bool	staying = true;
	public bool	die_played;
	public bool	squak_played;
	public bool dead;
	
	// Use this for initialization
	public void Awake() {
		die_played = false;
		squak_played = false;
		dead = false;
		
		GetComponent<Animation>()["die_spin"].layer = 1;
	
		GetComponent<Animation>().wrapMode = WrapMode.Loop;
		GetComponent<Animation>()["die_spin"].wrapMode = WrapMode.Once;
		GetComponent<Animation>()["stand_to_squak"].wrapMode = WrapMode.Once;
		GetComponent<Animation>()["squak_to_stand"].wrapMode = WrapMode.Once;
		GetComponent<Animation>()["hide"].wrapMode = WrapMode.Once;
		GetComponent<Animation>()["walk"].layer = 2;
	}
	
	public void LateUpdate(){
		if(die_played==true){
			StartCoroutine( Delay() );
		}
	}
	
	public IEnumerator Delay(){
		// dead is only set after the wait, so Delays started each LateUpdate within that second
		// all get past this check.
		if(dead==false){
			yield return new WaitForSeconds(1);
			GetComponent<Rigidbody>().isKinematic = true;
			dead = true;
		}
	}
}
