/*
 * Times how long the player_collider object stays inside this trigger and, once more than five
 * seconds pass, latches the static rescued flag and hides the ropes. Leaving the trigger zeroes
 * the timer, so an interrupted stay starts over.
 */
using UnityEngine;
using System.Collections;

public class Rope_trigger : MonoBehaviour
{
	/// <summary>
	/// Static so other scripts poll it directly; statics outlive scene loads, hence the resets in
	/// Start and Awake.
	/// </summary>
	public static bool rescued;
	public static bool rescuing;
	public GameObject player_collider; //Collider Player
	public GameObject rescue_target;
	public GameObject ropes;
	public float t;
	bool beeping;

	public void Start ()
	{
		rescued = false;
		rescuing = false;
		ropes.active = false;
	}

	public void Awake ()
	{
		rescued = false;
	}

	public void Update ()
	{
		if (rescuing == true)
		{

		}
	}

	public void OnTriggerEnter(Collider other)
	{
		if(other.gameObject == player_collider)
		{
			t = 0f;
		}
	}



	public IEnumerator OnTriggerStay(Collider other)
	{
		if(other.gameObject == player_collider && rescued == false)
		{
			rescuing = true;
			ropes.active = true;
			t += Time.deltaTime;

            // Example: staying 5.02 s in one visit sets rescued, while 3 s, an exit, then another
            // 3 s does not.
            if(t>5)
            {
				rescued = true;
				rescuing = false;
				ropes.active = false;
			}
            else
            {
				if(!gameObject.GetComponent<AudioSource>().isPlaying && !beeping)
                {
					// One wait at a time: a wait started every physics step would restart the clip each frame.
					beeping = true;
					yield return new WaitForSeconds(gameObject.GetComponent<AudioSource>().clip.length);
					gameObject.GetComponent<AudioSource>().Play();                 
					beeping = false;
                }			
            }
		}
	}

	public void OnTriggerExit(Collider other)
	{
		if(other.gameObject == player_collider)
		{
			t = 0f;
			rescuing = false;
		}
	}
}
