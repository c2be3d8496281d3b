/*
 * Landing gear button for several helicopters. GearBTN toggles the static gearIsOn, sets the
 * Animator's gearUp and gearDown bools and raises the goUp or goDown flag that gear_animation
 * consumes to play its clips. Update mirrors gearIsOn on the Image sprite and hides it in FLIR
 * view. Awake picks the Animator by the vehicle name saved in PlayerPrefs and destroys this button
 * for unlisted vehicles.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR{
public class LandingGear : MonoBehaviour {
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
    	// Statics outlive the scene, so they are reset here; the gear starts down.
    	gearIsOn = true;
    	goDown = false;
    	goUp = false;
    	
    	
    	GetComponent<Image>().enabled = true;	
	    GetComponent<Image>().sprite = gearOn;
	    
	    // v22, stealthhawk and ch53 animate an object named body; ka50 and mi24 animate
	    // player_Helicopter.
	    if (!anim) {   // empty
			if (PlayerPrefs.GetString("vehicle") == "v22" 
				|| PlayerPrefs.GetString("vehicle") == "stealthhawk" 
				|| PlayerPrefs.GetString("vehicle") == "ch53" ) {   // not empty
				GameObject goHeliAnim = GameObject.Find("body");
				if(goHeliAnim){
					anim = goHeliAnim.GetComponent<Animator>();
				}
			}else if ((PlayerPrefs.GetString("vehicle") == "ka50"
				|| PlayerPrefs.GetString("vehicle") == "mi24")) {
				GameObject goHeliAnim2 = GameObject.Find("player_Helicopter");
				if(goHeliAnim2){
					anim = goHeliAnim2.GetComponent<Animator>();
				}	
			}else{
				Destroy(gameObject);
			}
		}else{
			anim.SetBool("gearUp", false);
			anim.SetBool("gearDown", false);
		}
	    
	    
	    GameObject Gup = GameObject.Find("gearUp");
		GameObject Gdown = GameObject.Find("gearDown");
		
		if ( Gup ) {
			sound_GearUp = Gup.GetComponent<AudioSource>();
		}
		if ( Gdown ) {
			sound_GearDown = Gdown.GetComponent<AudioSource>();
		}
    }
    
    public void GearBTN () {   //  GEAR
    	if (gearIsOn == true){
    		
			GetComponent<AudioSource>().Play();
//          wheels now can work high to the ground
			if (Dashboard_Gauges_Script.groundHit.distance > 1){
				if (anim) {
					anim.SetBool("gearDown", false);
					anim.SetBool("gearUp", true);
				}
				gearIsOn = false;
				// Stays true until gear_animation's Update plays its retract clip and clears it.
				goUp = true;
				if ( sound_GearUp  ) {
					sound_GearUp.Play();
				}
			}
		}
		else {
			
			GetComponent<AudioSource>().Play();
			// Same 1-unit clearance rule, so extending is also refused on the ground.
			if (Dashboard_Gauges_Script.groundHit.distance > 1){
				if (anim) {
					anim.SetBool("gearUp", false);
					anim.SetBool("gearDown", true);
				}
				gearIsOn = true;
				// Cleared by gear_animation after its extend clip starts.
				goDown = true;
				if ( sound_GearDown  ) {
					sound_GearDown.Play();
				}
			}
    	} 
    }
    
    
    // Update is called once per frame
    public void Update (){
	    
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
