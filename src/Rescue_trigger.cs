using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class Rescue_trigger : MonoBehaviour {
	
	public GameObject player_collider;
	public GameObject rescue_target;
	public static bool rescued;
	public static bool rescuing;
	public float t;
	bool beeping;
	// Use this for initialization
	public void Start () {
		rescued = false;
		rescuing = false;
	}
	
	// Update is called once per frame
	public void Update () {
		// While the player hovers in the trigger, rescue_target is destroyed on every frame.
		if (rescuing == true) {
			Destroy (rescue_target);
		}
	}
	
	/// <summary>
	/// Each new entry restarts the 10 s hold timer.
	/// </summary>
	public void OnTriggerEnter(Collider other)
	{
			if (other.gameObject == player_collider) {
				t = 0.0f;
			}
	}
	
	/// <summary>
	/// Unity runs an IEnumerator-returning OnTriggerStay as a coroutine. t accumulates frame time
	/// while the player stays inside, so about 10 s of continuous presence sets rescued.
	/// </summary>
	public IEnumerator OnTriggerStay(Collider other)
	{
		if (other.gameObject == player_collider) {
			rescuing = true;
			t += Time.deltaTime;
			if (t > 10){
				rescued = true;
				rescuing = false;
			} else if (!GetComponent<AudioSource>().isPlaying && !beeping) {
				// One wait at a time: a wait started every physics step would restart the clip each frame.
				beeping = true;
				yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);
				GetComponent<AudioSource>().Play();
				beeping = false;
			}
		}
	}
	
	public void OnTriggerExit(Collider other)
	{
		// Leaving the trigger discards the progress made so far.
		if (other.gameObject == player_collider) {
			t = 0.0f;
			rescuing = false;
		}
	}
}
