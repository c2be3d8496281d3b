/*
 * Shows an accelerometer note texture during the tutorial once the views note is gone. It hides
 * the note again after five seconds and then sets the static accel_note_gone flag.
 */
using System.Collections;
using UnityEngine;

namespace SOLDANOR
{
	public class accelerometer_note : MonoBehaviour {
	
		public Texture2D accel_note;
		public bool accel_note_show;
		public static bool accel_note_gone;
		
		public void Awake()
		{
			GetComponent<GUITexture>().enabled = false;
			accel_note_gone = false;	
			accel_note_show = false;
		}
		
		public void Update()
		{
			if (Tutorial.tutorialOn)
			{
				if(Views_NOTE.views_note_gone == true)
				{
					StartCoroutine(Delay());
					if(accel_note_show)
					{
						// Once the note is shown, a new TurnAccelNoteOff starts each frame, so the
						// note hides five seconds after the first one started.
						StartCoroutine(TurnAccelNoteOff());
					}
				}
			}else
			{
				GetComponent<GUITexture>().enabled = false;
			}
		}
		
		public IEnumerator Delay()
		{
			if (!accel_note_show)
			{
				
				yield return new WaitForSeconds(1.5f);
			
				GetComponent<GUITexture>().enabled = true;
				GetComponent<GUITexture>().texture = accel_note;
			
				yield return null;
			
				accel_note_show = true;
				
				
				
			}
		}
		
		public IEnumerator TurnAccelNoteOff()
		{
			yield return new WaitForSeconds(5);
			GetComponent<GUITexture>().enabled = false;
			yield return null;
			accel_note_gone = true;
		}
	
	
	
	
	
	}
}
