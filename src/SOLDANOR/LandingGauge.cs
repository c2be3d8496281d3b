/*
 * Lowers the gau17 animation above 5 units of ground clearance and raises it below 5, using
 * gauIsOn so the Animator bool is set only on each change.
 */
using UnityEngine;

namespace SOLDANOR{
public class LandingGauge : MonoBehaviour {
	public static bool gauIsOn;
	public static bool gauDown;
	
	public Animator anim;
	
	
    // Use this for initialization
    public void  Awake (){
    	gauIsOn = false;
    	gauDown = false;
    	
    	
    	
    	anim.SetBool("gau17_down", false);
    }

    // Update is called once per frame
    public void Update () {
        if ( gauIsOn == false ) {
        	// At exactly 5 neither branch fires, so the current state holds.
        	if ( Dashboard_Gauges_Script.groundHit.distance > 5 ) {
        		anim.SetBool("gau17_down", true);
	        	gauIsOn = true;
        	}
        } else if ( Dashboard_Gauges_Script.groundHit.distance < 5 ) {
        	anim.SetBool("gau17_down", false);
        	gauIsOn = false;
        }
    }
}}
