using UnityEngine;
using System.Collections;

public class GUI_pause_note : MonoBehaviour {
	public Texture2D guiPauseNote;
	
	public static bool guiPauseNotePaused;
	
    // Use this for initialization
    public void  Awake (){
    	useGUILayout = false;
    	
    	// Only on these four Nevada1 scenes, and only with the tutorial on (its click is what ends
    	// the pause): freezes time and shows the note.
    	if ((Application.loadedLevelName == "Nevada1" || Application.loadedLevelName == "Nevada1_arcade" || Application.loadedLevelName == "LO_Nevada1"    ||    Application.loadedLevelName == "LO_Nevada1_arcade") && Tutorial.tutorialOn){
			guiPauseNotePaused = true;
			GetComponent<GUITexture>().enabled = true;
	        GetComponent<GUITexture>().texture = guiPauseNote;
	        Time.timeScale = 0;
			
			// WaitForSeconds uses scaled time, so these 5 seconds only count after a click
			// restores timeScale.
			StartCoroutine(Delay());
		}else{
			guiPauseNotePaused = false;
		}
    }

    // Update is called once per frame
    public void Update () {
		// A click dismisses only during the tutorial. Otherwise the texture hides (Awake froze
		// nothing then).
		if(Tutorial.tutorialOn){
		    if (guiPauseNotePaused && Input.GetMouseButtonDown(0)){
		        Time.timeScale = 1;
		        GetComponent<GUITexture>().enabled = false;
		        guiPauseNotePaused = false;
		    }
		}else{
			GetComponent<GUITexture>().enabled = false;
		}
    }
    
    
    public IEnumerator Delay (){    // delay for 5 second
        yield return new WaitForSeconds(5);
		// Sets timeScale to 1 whatever its value is when the delay ends.
		Time.timeScale = 1;
		GetComponent<GUITexture>().enabled = false;
		guiPauseNotePaused = false;
    }
}
