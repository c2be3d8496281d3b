/*
 * Ramp gate button for the v22 only. Ramp_BTN alternates the static gearIsOn and the Animator's
 * gateUp and gateDown bools, playing a click plus an up or down sound, and Update shows the
 * matching sprite unless FLIR view is active.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR{
public class gate_v22 : MonoBehaviour {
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
    	// Statics outlive the scene, so each load restarts with the gate in its gearIsOn state.
    	gearIsOn = true;
    	goDown = false;
    	goUp = false;
    	
    	
    	
    	GetComponent<Image>().enabled = true;	
	    GetComponent<Image>().sprite = gearOn;
	    
	    // With no Animator assigned, a v22 uses the one on the scene object Ramp; any other
	    // vehicle loses this button entirely.
	    if (!anim) {   // empty
			if (PlayerPrefs.GetString("vehicle") == "v22") {   // not empty
				GameObject goRampAnim = GameObject.Find("Ramp");
				if(goRampAnim){
					anim = goRampAnim.GetComponent<Animator>();
				}
			}else{
				Destroy(gameObject);
			}
		}else{
			// A preassigned Animator is reset to neither gate state.
			anim.SetBool("gateUp", false);
			anim.SetBool("gateDown", false);
		}
	    
	    
	    // When these objects are missing, the inspector-assigned sounds are kept.
	    GameObject Gup = GameObject.Find("gearUp");
		GameObject Gdown = GameObject.Find("gearDown");
		
		if ( Gup ) {
			sound_GearUp = Gup.GetComponent<AudioSource>();
		}
		if ( Gdown ) {
			sound_GearDown = Gdown.GetComponent<AudioSource>();
		}
    }
    
    public void Ramp_BTN () {  //  RAMP gate
    	// Unlike LandingGear there is no ground-clearance check, so the ramp toggles at any
    	// height.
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
	    
        // Hidden in FLIR view; otherwise the sprite follows the flag every frame.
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
