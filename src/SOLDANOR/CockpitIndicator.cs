/*
 * Shows this renderer only while the cockpit view is active and the helicopter has not crashed.
 * Each frame it tints the renderer to the shared HUD colour index and copies the z rotation of the
 * object found as player_Helicopter.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class CockpitIndicator : MonoBehaviour
	{
		
		public GameObject player;
		
		public void Awake(){
			// Clears the shared crash flag on load so the indicator starts visible. Find runs only
			// here, so player_Helicopter must exist when this component awakes.
			helicopter_script.crashedHelicopter = false;
			GetComponent<Renderer>().enabled = true;
			player = GameObject.Find("player_Helicopter");
		}
		
		public void Update () {
            
			if (Flir_script.inCockpit){
				if (!helicopter_script.crashedHelicopter){
					GetComponent<Renderer>().enabled = true;
					
					// hudColor values outside 1 to 3 leave the material colour unchanged.
					if( HUD_color.hudColor == 1 ) GetComponent<Renderer>().material.color = Color.green;
					if( HUD_color.hudColor == 2 ) GetComponent<Renderer>().material.color = Color.red;
					if( HUD_color.hudColor == 3 ) GetComponent<Renderer>().material.color = Color.yellow;

                    
					// A player z of exactly 0 keeps the previous roll rather than resetting it.
					if (player.transform.eulerAngles.z != 0){
						Vector3 eulerAngles = transform.eulerAngles;
						eulerAngles.z = player.transform.eulerAngles.z*1;
						transform.eulerAngles = eulerAngles;
					}
                        
				}  else {
					GetComponent<Renderer>().enabled = false;
				}
					
			}else{
				GetComponent<Renderer>().enabled = false;}
			
		}
	}
}
