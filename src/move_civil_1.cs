/*
 * Sets up layered animations for a civilian and marks it dead about one second after die_played
 * becomes true.
 */
using UnityEngine;
using System.Collections;

public class move_civil_1 : MonoBehaviour {

	public bool die_played;
	public bool dead;

	void Awake () 
	{
		die_played = false;
		dead = false;
		// Higher layers override lower ones, so die on layer 7 plays over all others; die and sit
		// play once while the rest loop.
		GetComponent<Animation>()["walking"].layer=0;
		GetComponent<Animation>()["die"].layer=7;
		GetComponent<Animation>()["stay_free"].layer=2;
		GetComponent<Animation>()["talking"].layer=3;
		GetComponent<Animation>()["sit"].layer=4;	
		GetComponent<Animation>()["boring"].layer=5;	
		GetComponent<Animation>()["looking_around"].layer=6;	
		GetComponent<Animation>().wrapMode = WrapMode.Loop;
		GetComponent<Animation>()["die"].wrapMode = WrapMode.Once;
		GetComponent<Animation>()["sit"].wrapMode = WrapMode.Once;
	}
	

	void Update () 
	{		

	}

	void LateUpdate () {
		if (die_played){
			// A new coroutine starts every frame while die_played holds, but each one waits a
			// second before setting dead.
			StartCoroutine(Delay());
		}
	}
	
	public IEnumerator Delay(){
		if(dead==false){
		yield return new WaitForSeconds(1);
		dead=true;
		}
	}
}
