/*
 * Shows the cockpit_note texture only during the tutorial. Once Map_note.map_note_gone is true,
 * the note appears after three seconds, hides seven seconds later and then sets the static
 * cockpit_note_gone flag. Outside the tutorial the GUITexture is disabled every frame.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{
	public class NOTE_cockpit : MonoBehaviour 
	{
		public Texture2D cockpit_note;
		
		public bool cockpit_note_show;
		
		public static bool cockpit_note_gone;
		
		
		public void Awake(){
			GetComponent<GUITexture>().enabled = false;
			
			cockpit_note_show = false;
			
			cockpit_note_gone = false;
			
			
		}
		
		public void Update(){
			
			if(Tutorial.tutorialOn)
			{
				if(Map_note.map_note_gone)
				{
					// Started every frame while the map note is gone; only coroutines that still
					// see cockpit_note_show false wait and show the note.
					StartCoroutine(Delay());
				
					if(cockpit_note_show==true){
						StartCoroutine(cockpitNoteTurnOff());
					}
				}
			}
			else
			{
				GetComponent<GUITexture>().enabled = false;
			}
			
		}
		
		public IEnumerator Delay () 
    	{
			
			if(cockpit_note_show==false){
				yield return new WaitForSeconds(3);
				GetComponent<GUITexture>().enabled = true;
			
				GetComponent<GUITexture>().texture = cockpit_note;
			
				yield return null;
			
				cockpit_note_show = true;
			}
			
			
		}
		
    	public IEnumerator cockpitNoteTurnOff () 
    	{	
			yield return new WaitForSeconds(7);
			
			GetComponent<GUITexture>().enabled = false;
			
			yield return null;
			
			cockpit_note_gone = true;
        }
	}
}
