/*
 * Shows a tutorial note texture 1.5 seconds after hovering begins during the tutorial, then hides
 * it 4 seconds later, setting public static flags as it goes.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR {
	public class Views_NOTE : MonoBehaviour {

		public Texture2D views_note;

		/// <summary>
		/// Set once the note is shown; Update then switches from starting Delay to starting
		/// TurnNoteOff.
		/// </summary>
		public static bool views_note_on;
		public static bool views_note_gone;

		// Use this for initialization
		public void Awake () {
	
			GetComponent<GUITexture>().enabled = false;
			views_note_on = false;
			views_note_gone = false;

		} // Awake
	
		// Update is called once per frame
		public void Update () {
	
			if(Tutorial.tutorialOn) {

				if(Hover.hoverIsOn) {

					StartCoroutine(Delay());

					if(views_note_on) {
						StartCoroutine(TurnNoteOff());
					}

				} // if

			}
			else {

				GetComponent<GUITexture>().enabled = false;

			}

			
		} //update

		public IEnumerator Delay() {

			if(!views_note_on) {

				yield return new WaitForSeconds(1.5f);

				GetComponent<GUITexture>().enabled = true;
				GetComponent<GUITexture>().texture = views_note;

				views_note_on = true;

				yield return null;

			} // if

		} //Delay

		public IEnumerator TurnNoteOff() {

			yield return new WaitForSeconds(4);

			GetComponent<GUITexture>().enabled = false;
			yield return null;

			// Set one frame after the texture is hidden; Awake resets both flags to false.
			views_note_gone = true;


		} // TurNoteOff

	} // class
} // namespace
