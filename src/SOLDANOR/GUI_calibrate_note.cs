/*
 * Shows a calibration note once neither the pause note nor the pause menu is active, then hides it
 * seven seconds later by setting a shared cancel flag. During the tutorial Update keeps re-showing
 * the note while nothing is paused, so the cancel check placed after it is what keeps it hidden.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR{
public class GUI_calibrate_note : MonoBehaviour {
	public Texture2D calibrateNote;
	
	public static bool calibrateNoteCancel;
	
	
    // Use this for initialization
    public void  Awake (){
    	useGUILayout = false;
    	
    	// The flag is static and outlives the scene, so it is reset here or an earlier timeout
    	// would hide the note at once.
    	calibrateNoteCancel = false;
    	
    	
        if ( !GUI_pause_note.guiPauseNotePaused && !Pause_script.pauseValue ){
			GetComponent<GUITexture>().enabled = true;
	        GetComponent<GUITexture>().texture = calibrateNote;
			
			StartCoroutine(Delay());
		}
    }

    // Update is called once per frame
    public void Update () {
		if(Tutorial.tutorialOn){
			if ( !GUI_pause_note.guiPauseNotePaused && !Pause_script.pauseValue ){
				GetComponent<GUITexture>().enabled = true;
		        GetComponent<GUITexture>().texture = calibrateNote;
				
				StartCoroutine(Delay());
			}
		}else{
			GetComponent<GUITexture>().enabled = false;
		}
		
		// Runs after the re-show branch, so in the same frame a set flag wins and the note stays
		// hidden.
		if (calibrateNoteCancel) {
        	GetComponent<GUITexture>().enabled = false;
        }
    }
    
    public IEnumerator Delay (){    // delay for 7 second
        yield return new WaitForSeconds(7);
		GetComponent<GUITexture>().enabled = false;
		calibrateNoteCancel = true;
    }
}}
