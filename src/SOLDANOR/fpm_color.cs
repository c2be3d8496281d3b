/*
 * Tints this renderer to the shared HUD colour while in cockpit view and hides it once the
 * helicopter has crashed. Only Awake re-enables it.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class fpm_color : MonoBehaviour
	{
		
		public void Awake(){
			GetComponent<Renderer>().enabled = true;
		}
		
		public void Update () {
			if (helicopter_script.crashedHelicopter){
			    GetComponent<Renderer>().enabled = false;
			}
			
			if (Flir_script.inCockpit){
				if( HUD_color.hudColor == 1 ) GetComponent<Renderer>().material.color = Color.green;
				if( HUD_color.hudColor == 2 ) GetComponent<Renderer>().material.color = Color.red;
				if( HUD_color.hudColor == 3 ) GetComponent<Renderer>().material.color = Color.yellow;
			}
			
		}
	}
}
