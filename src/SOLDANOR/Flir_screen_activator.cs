/*
 * Copies Flir_script.inCockpit every frame onto the active state of the cockpit FLIR screen and
 * its camera, starting with both switched off.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Flir_screen_activator : MonoBehaviour {
		

		public GameObject flirScreen;
		public GameObject flirScreenCamera;
		public void Start () {
			
			flirScreen.active = false;
			flirScreenCamera.active = false;
		}
		public void Update () {

			if (Flir_script.inCockpit) {

				flirScreen.active = true;
				flirScreenCamera.active = true;
			}
			else {
				
				flirScreen.active = false;
				flirScreenCamera.active = false;
			}
		}
	}
}
