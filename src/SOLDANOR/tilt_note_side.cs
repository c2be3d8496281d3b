using UnityEngine;
using System.Collections;

namespace SOLDANOR {

/// <summary>
/// Shows the side-tilt tutorial note after NOTE_Tilt's note has gone, then hides it and sets a
/// static flag for the next note. While the tutorial is on and NOTE_Tilt.tilt_note_gone is set,
/// Update starts Delay, which waits three seconds, shows tex and sets tilt_side_note_show. After
/// that, TiltSideNoteTurnOff hides the note seven seconds later and sets tilt_side_note_gone, which
/// Pedals_NOTE waits on. Turning the tutorial off hides the texture at once.
/// </summary>
public class tilt_note_side : MonoBehaviour {
	
	public Texture2D tex;
	
	public bool tilt_side_note_show;
	
	public static bool tilt_side_note_gone;

	void Awake () {
		GetComponent<GUITexture>().enabled = false;
		
		tilt_side_note_show = false;
		
		tilt_side_note_gone = false;
	}
	
	void Update () {
		
		if(Tutorial.tutorialOn == true)
		{
							
			if(NOTE_Tilt.tilt_note_gone == true)
			{
				StartCoroutine(Delay());
				
				if(tilt_side_note_show == true)
				{
				StartCoroutine(TiltSideNoteTurnOff());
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

		if(tilt_side_note_show == false)
		{
			
			yield return new WaitForSeconds (3.0f); 
		
			GetComponent<GUITexture>().enabled = true;
			GetComponent<GUITexture>().texture = tex;
			// The show flag is set one frame after the texture appears.
			yield return null;
			tilt_side_note_show = true;
		
			
		}
		
}

	public IEnumerator TiltSideNoteTurnOff()
	{
		yield return new WaitForSeconds (7); 
		
		GetComponent<GUITexture>().enabled = false;
			
		yield return null;
		tilt_side_note_gone = true;
		
	}
}
}
