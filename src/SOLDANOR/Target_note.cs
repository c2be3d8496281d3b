/*
 * Shows a target note texture 1.5 seconds after Target_view_note reports its own note gone, then
 * hides it 7 seconds later and sets target_note_gone. Switching to third-person view hides the
 * note.
 */
using System.Collections;
using UnityEngine;

namespace SOLDANOR
{
    public class Target_note : MonoBehaviour
    {
        public Texture2D tex;
        public bool target_note_show;
        public static bool target_note_gone = false;
        
        public void  Awake (){
            GetComponent<GUITexture>().enabled = false;
            target_note_show = false;
            target_note_gone = false;
        }
	
        public void  Update (){
            // This only hides the note. Showing it again is left to Delay.
            if (Flir_script.inThird == true){
                GetComponent<GUITexture>().enabled = false;
            }
	
            if (Target_view_note.target_view_note_gone){
                // Checked every frame, so while the flag holds, a new Delay starts each frame
                // until target_note_show turns true.
                StartCoroutine(Delay());
                if (target_note_show){
                    StartCoroutine(TargetNoteTurnOff());
                }	
            }
        }
	
        public IEnumerator  Delay (){
            if (!target_note_show){
                if (Flir_script.inThird == false){
                    yield return new WaitForSeconds (1.5f);
                    GetComponent<GUITexture>().enabled = true;
                    GetComponent<GUITexture>().texture = tex;
                    yield return null;
                    // Set one frame after the texture appears. This flag stops new Delay runs from
                    // showing it and lets TargetNoteTurnOff start.
                    target_note_show = true;
                } else {
                    GetComponent<GUITexture>().enabled = false;}
            }
        }
	
	
        public IEnumerator  TargetNoteTurnOff (){
            yield return new WaitForSeconds (7);

            GetComponent<GUITexture>().enabled = false;
            yield return null;
            target_note_gone = true;
        }
    }
}
