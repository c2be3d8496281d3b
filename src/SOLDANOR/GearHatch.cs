/*
 * Drives a ramp gate toggle button whose Image shows gearOn or gearOff from the static gearIsOn.
 * Ramp_BTN flips that flag, sets the Animator's gateUp and gateDown bools and plays sounds. Awake
 * finds the Animator by the vehicle name stored in PlayerPrefs when none is assigned, and removes
 * the whole button for vehicles other than chinook and v22.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR{
public class GearHatch : MonoBehaviour {
	public Sprite gearOff;
	public Sprite gearOn;
	public static bool gearIsOn;
	public static bool goDown;
	public static bool goUp;
	
	public Animator anim;
	
	public AudioSource sound_GearUp;
	public AudioSource sound_GearDown;
	
	
	
    // Use this for initialization
    public void  Awake (){
    	// Statics outlive the scene, so they are reset here with the gate starting in its gearIsOn
    	// state; goDown and goUp are only reset in this file.
    	gearIsOn = true;
    	goDown = false;
    	goUp = false;
    	
    	
    	
    	GetComponent<Image>().enabled = true;	
	    GetComponent<Image>().sprite = gearOn;
	    
	    if (!anim) {   // empty
			if (PlayerPrefs.GetString("vehicle") == "chinook") {   // not empty
				GameObject goHeliAnim = GameObject.Find("player_Helicopter");
				if(goHeliAnim){
					anim = goHeliAnim.GetComponent<Animator>();
				}
			}else if (PlayerPrefs.GetString("vehicle") == "v22") {   // not empty
				GameObject goRampAnim = GameObject.Find("Ramp");
				if(goRampAnim){
					anim = goRampAnim.GetComponent<Animator>();
				}
			}else{
				Destroy(gameObject);
			}
		}else{
			// A preassigned Animator starts with both gate bools cleared.
			anim.SetBool("gateUp", false);
			anim.SetBool("gateDown", false);
		}
	    
	    
	    // If these scene objects are missing, the sound fields keep their inspector values.
	    GameObject Gup = GameObject.Find("gearUp");
		GameObject Gdown = GameObject.Find("gearDown");
		
		if ( Gup ) {
			sound_GearUp = Gup.GetComponent<AudioSource>();
		}
		if ( Gdown ) {
			sound_GearDown = Gdown.GetComponent<AudioSource>();
		}
    }
    
    public void Ramp_BTN () {   //  RAMP gate
    	// A true flag raises the gate and clears the flag, a false one lowers it and sets it, so
    	// presses alternate.
    	if (gearIsOn == true){
    		
			GetComponent<AudioSource>().Play();
			if (anim) {
				anim.SetBool("gateDown", false);
				anim.SetBool("gateUp", true);
			}
			gearIsOn = false;
			if ( sound_GearUp  ) {
				sound_GearUp.Play();
			}
		}
		else {
			
			GetComponent<AudioSource>().Play();
			if (anim) {
			anim.SetBool("gateUp", false);
			anim.SetBool("gateDown", true);
			}
			gearIsOn = true;
			if ( sound_GearDown  ) {
				sound_GearDown.Play();
			}
    	} 
    }
    
    
    // Update is called once per frame
    public void Update (){
	    
        // Hidden in FLIR view; otherwise the sprite is refreshed every frame so any change to the
        // static flag shows.
        if (Flir_script.inFlir){
		    GetComponent<Image>().enabled = false;
	    } else {
		    GetComponent<Image>().enabled = true;       //   Enables gauge. In flir enabled = false
	        
	        if(gearIsOn){
			    GetComponent<Image>().sprite = gearOn; 
	        } else{
			    GetComponent<Image>().sprite = gearOff;
		    }
	    }
        
    }
}}
