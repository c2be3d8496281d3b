/*
 * Swaps a visible Drat_4 object for Drat_4V when this trigger touches it, spawns gear_smoke, plays
 * this object's animation and swaps the two back two seconds later. A trigger named
 * Hornet_sound_trigger plays the attached audio instead. Awake and LoadDelay both find the two
 * objects by name and set Drat_4 active and Drat_4V inactive, the second time 0.1 seconds after
 * Start.
 */
using UnityEngine;
using System.Collections;

public class Nimitz_rope : MonoBehaviour {
	
	private GameObject drat4;
	private GameObject drat4V;
	
	public GameObject gear_smoke;
	
	public static bool hookUp = false;
	
	public void Start () 
	{
		StartCoroutine(LoadDelay());
	}
	
	public void Awake()
	{
		drat4 = GameObject.Find("Drat_4");
		drat4V = GameObject.Find("Drat_4V");
		
		if(drat4!=null){
			drat4.active = true;
		}
		
		if(drat4V!=null){
			drat4V.active = false;
		}
			
		hookUp = false;
	}
	
	public void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name=="Hornet_sound_trigger")
		{
			GetComponent<AudioSource>().Play();
		}
		
		// Relies on drat4 and drat4V having been found by name in Awake or LoadDelay.
		if(other.gameObject.name=="Drat_4")
		{
			drat4.active = false;
			drat4V.active = true;
			
			Instantiate(gear_smoke, transform.position, transform.rotation);
			
			StartCoroutine( Delay() );
			
			
			GetComponent<Animation>().Play();
		}
	}
    public IEnumerator LoadDelay()
    {
        // Repeats Awake's lookup and reset 0.1 seconds after Start, so objects found then replace
        // the earlier references.
        yield return new WaitForSeconds(.1f);
		
		drat4 = GameObject.Find("Drat_4");
		drat4V = GameObject.Find("Drat_4V");
		
		if(drat4!=null){
			drat4.active = true;
		}
		
		if(drat4V!=null){
			drat4V.active = false;
		}
		
		yield return null;
    }
	
	public IEnumerator Delay(){
		yield return new WaitForSeconds(2);
		drat4.active = true;
		drat4V.active = false;
		yield return null;
	}
}
