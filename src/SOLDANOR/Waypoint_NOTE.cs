/*
 * Shows the waypoint tutorial note after the pedals note. While Tutorial.tutorialOn is set and
 * Pedals_NOTE.pedals_note_gone is true, Delay shows the texture after 3 seconds.
 * WaypointNoteTurnOff hides it 7 seconds later and sets waypoint_note_gone, which Map_note waits
 * for.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR {
	public class Waypoint_NOTE : MonoBehaviour {
		
		public Texture2D waypoint_note;
		public bool waypoint_note_show;
		public static bool waypoint_note_gone;
		
		// Use this for initialization
		public void Awake () {
			GetComponent<GUITexture>().enabled =false;
			waypoint_note_show = false;
			waypoint_note_gone = false;
		}
		
		// Update is called once per frame
		public void Update () {
			// Leaving tutorial mode hides the note at once, whatever stage it had reached.
			if(Tutorial.tutorialOn){
				if(Pedals_NOTE.pedals_note_gone){
					StartCoroutine (Delay ());
					if(waypoint_note_show){
						StartCoroutine (WaypointNoteTurnOff());
					}
				}
			}else{
				GetComponent<GUITexture>().enabled = false;
			}
		}
		
		public IEnumerator Delay () {
			if(!waypoint_note_show){
				yield return new WaitForSeconds (3);
				GetComponent<GUITexture>().enabled = true;
				GetComponent<GUITexture>().texture = waypoint_note;
				yield return null;
				waypoint_note_show = true;
			}
		}

		public IEnumerator WaypointNoteTurnOff () {
			yield return new WaitForSeconds (7);
			GetComponent<GUITexture>().enabled = false;
			yield return null;
			waypoint_note_gone = true;
		}
	}
}
