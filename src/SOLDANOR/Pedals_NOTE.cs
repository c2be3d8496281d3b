using UnityEngine;
using System.Collections;

namespace SOLDANOR {

/// <summary>
/// Shows the pedals tutorial note once tilt_note_side's note has gone. While the tutorial is on and
/// tilt_note_side.tilt_side_note_gone is set, Update starts Delay, which waits two seconds, shows
/// pedals_note and sets pedals_note_show. Once that flag is set, PedalsNoteTurnOff hides the
/// texture after seven more seconds and sets the static pedals_note_gone. Turning the tutorial off
/// hides the texture immediately.
/// </summary>
public class Pedals_NOTE : MonoBehaviour {
	
	public Texture2D pedals_note;
	
	public bool pedals_note_show;
	
	public static bool pedals_note_gone;

	void Awake () {
		GetComponent<GUITexture>().enabled = false;
		
		pedals_note_show = false;
		
		// Cleared on every load so later notes that read this flag wait for the sequence again.
		pedals_note_gone = false;
	}
	
	void Update () {
		
		if(Tutorial.tutorialOn == true)
		{
							
			if(tilt_note_side.tilt_side_note_gone == true)
			{
				StartCoroutine(Delay());
				
				if(pedals_note_show == true)
				{
				StartCoroutine(PedalsNoteTurnOff());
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

		if(pedals_note_show == false)
		{
			
			yield return new WaitForSeconds (2.0f); 
		
			GetComponent<GUITexture>().enabled = true;
			GetComponent<GUITexture>().texture = pedals_note;
			yield return null;
			pedals_note_show = true;
		
			
		}
		
}

	public IEnumerator PedalsNoteTurnOff()
	{
		yield return new WaitForSeconds (7); 
		
		GetComponent<GUITexture>().enabled = false;
			
		yield return null;
		pedals_note_gone = true;
		
	}
}
}
