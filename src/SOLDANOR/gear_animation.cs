/*
 * Plays the legacy Animation gear clips in response to LandingGear's goDown and goUp flags,
 * clearing each flag so a press plays once.
 */
using UnityEngine;

namespace SOLDANOR{
public class gear_animation : MonoBehaviour {
	
	public AudioSource sound_GearUp;
	public AudioSource sound_GearDown;
	
    // Use this for initialization
    public void  Awake (){
		
		// Each clip gets its own layer; higher layers take blending priority when clips overlap.
		gameObject.GetComponent<Animation>()["vysunuti"].layer = 0;
		gameObject.GetComponent<Animation>()["zasunuti"].layer = 1;
		gameObject.GetComponent<Animation>()["godown"].layer = 2;
		gameObject.GetComponent<Animation>()["goup"].layer = 3;
		gameObject.GetComponent<Animation>().wrapMode = WrapMode.Once;
		gameObject.GetComponent<Animation>().Play("wheel_forward");
		gameObject.GetComponent<Animation>().Stop();
		
		
    }
    
    // Update is called once per frame
    public void Update (){
    	// goDown is checked first, so if both flags are set together, extension plays now and goUp
    	// waits for the next frame.
    	if ( LandingGear.goDown ) {
    		Vysunout();
    		return;
    	}else if ( LandingGear.goUp ) {
    		Zasunout();
    		return;
    	}
    }
    
    
    public void Vysunout (){
   		gameObject.GetComponent<Animation>().Play("vysunuti");
   		// The sound fields are not looked up in this class and must be assigned in the inspector.
   		sound_GearDown.Play();
   		
   		LandingGear.goDown = false;
    }
    
    public void Zasunout (){
    	gameObject.GetComponent<Animation>().Play("zasunuti");
    	sound_GearUp.Play();
    	
    	LandingGear.goUp = false;
    }
}}
