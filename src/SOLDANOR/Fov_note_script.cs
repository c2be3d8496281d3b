/*
 * Shows an FOV note 2 seconds after Target_note.target_note_gone becomes true, outside
 * third-person view. It hides the note 7 seconds later and sets the static fov_note_gone.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{
	public class Fov_note_script : MonoBehaviour {
		
		public Texture2D tex;
		public bool fov_note_show;
		public static bool fov_note_gone;
		
		public void Awake ()
		{
			GetComponent<GUITexture>().enabled = false;
			fov_note_show = false;
			fov_note_gone = false;
		}
		
		public void Update () {
			if (!Flir_script.inThird) {
				if (Target_note.target_note_gone) {	
					// Runs each frame while the condition holds. Every Delay begun before
					// fov_note_show turns true waits and then shows the note; after that, each
					// frame starts another FovNoteTurnOff.
					StartCoroutine (Delay ());
					if(fov_note_show){
						StartCoroutine(FovNoteTurnOff());
					}
				}
			} else {
				GetComponent<GUITexture>().enabled = false;
			}
		
		}
		
		public IEnumerator Delay(){
			if(!fov_note_show){
				yield return new WaitForSeconds(2f);
				GetComponent<GUITexture>().enabled = true;
				GetComponent<GUITexture>().texture = tex;
				yield return null;
				fov_note_show = true;
			}
		}
		public IEnumerator FovNoteTurnOff(){	
			
			yield return new WaitForSeconds(7f);
			GetComponent<GUITexture>().enabled = false;
			yield return null;
			fov_note_gone = true;
		}
	}
}
