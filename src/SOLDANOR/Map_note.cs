/*
 * Shows the map tutorial note as a GUITexture. While Tutorial.tutorialOn is set and
 * Waypoint_NOTE.waypoint_note_gone is true, Delay shows the texture after 3 seconds.
 * mapNoteTurnOff then hides it 7 seconds later and sets the static map_note_gone.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR {
	public class Map_note : MonoBehaviour {
		
		public Texture2D tex;
		public bool map_note_show;
		public static bool map_note_gone;
		
		// Use this for initialization
		public void Awake () {
			GetComponent<GUITexture>().enabled =false;
			map_note_show = false;
			map_note_gone = false;
		}
		
		// Update is called once per frame
		public void Update () {
			if(Tutorial.tutorialOn){
				if(Waypoint_NOTE.waypoint_note_gone){
					// Delay is started on each frame the condition holds. Only the coroutines that
					// begin before map_note_show is set wait and then show the texture.
					StartCoroutine (Delay ());
					if(map_note_show){
						StartCoroutine (mapNoteTurnOff());
					}
				}
			}else{
				GetComponent<GUITexture>().enabled = false;
			}
		}
		
		public IEnumerator Delay () {
			if(!map_note_show){
				yield return new WaitForSeconds (3);
				GetComponent<GUITexture>().enabled = true;
				GetComponent<GUITexture>().texture = tex;
				yield return null;
				map_note_show = true;
			}
		}

		public IEnumerator mapNoteTurnOff () {
			yield return new WaitForSeconds (7);
			GetComponent<GUITexture>().enabled = false;
			yield return null;
			map_note_gone = true;
		}
	}
}
