/*
 * Shows one tutorial note as a GUI texture after the accelerometer note has gone, then hides it
 * and raises a static flag for the next note. While the tutorial is on and
 * accelerometer_note.accel_note_gone is set, Update starts Delay, which waits two seconds, shows
 * tilt_note and sets tilt_note_show. Once that flag is set, TiltNoteTurnOff hides the texture
 * after seven more seconds and sets tilt_note_gone, which tilt_note_side reads. Turning the
 * tutorial off hides the texture at once.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR {

public class NOTE_Tilt : MonoBehaviour {
	
	public Texture2D tilt_note;
	
	public bool tilt_note_show;
	
	/// <summary>
	/// Static so tilt_note_side can read it without a reference; Awake clears it so the chain
	/// starts over on each load.
	/// </summary>
	public static bool tilt_note_gone;

	void Awake () {
		GetComponent<GUITexture>().enabled = false;
		
		tilt_note_show = false;
		
		tilt_note_gone = false;
	}
	
	void Update () {
		
		if(Tutorial.tutorialOn == true)
		{
							
			if(accelerometer_note.accel_note_gone == true)
			{
				StartCoroutine(Delay());
				
				if(tilt_note_show == true)
				{
				StartCoroutine(TiltNoteTurnOff());
				}
			
			
			}
			
		}
		if (Tutorial.tutorialOn == false)
		{
			GetComponent<GUITexture>().enabled = false;
		}
		
	}
	
	public IEnumerator Delay()
{

		if(tilt_note_show == false)
		{
			
			yield return new WaitForSeconds (2.0f); 
		
			GetComponent<GUITexture>().enabled = true;
			GetComponent<GUITexture>().texture = tilt_note;
			yield return null;
			tilt_note_show = true;
		
			
		}
		
}

	public IEnumerator TiltNoteTurnOff()
	{
		yield return new WaitForSeconds (7); 
		
		GetComponent<GUITexture>().enabled = false;
			
		yield return null;
		tilt_note_gone = true;
		
	}
}
}
