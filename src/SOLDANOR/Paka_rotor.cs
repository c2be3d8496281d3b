/*
 * Keeps the collective lever value in static hodnota, which Paka_Changed sets and the
 * Collective_pivot scripts read, and turns it into the shared helicopter_script.rotor_Velocity
 * each frame. Update hides the lever images in FLIR view or while paused. In FLIR view the rotor
 * is held at a fixed value; while the engine runs it follows the lever; otherwise coroutines spin
 * it up or down.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR{

	public class Paka_rotor : MonoBehaviour {

        public static float hodnota = 0;
        public GameObject pakaImage;
        public GameObject podkladImage;
        public GameObject podkladVyplnImage;
		public float forwardForce = 1f;
		private float normalizedSpeed = 1f;
        public bool rotationTurningOff = false;
        public static bool touched = false;


		
		/// <summary>
		/// Clears touched and resets the shared crash and game-over flags when this object wakes.
		/// </summary>
		void Awake(){
            touched = false;
            helicopter_script.crashedHelicopter = false;
            GUI_GameOver.gameOver = false;
			
		}

        public void Paka_Changed(float newValue) {
            hodnota = newValue;
            touched = true;
        }
		void Update (){
            

            if (Flir_script.inFlir)
            {
                pakaImage.GetComponent<UnityEngine.UI.Image>().enabled = false;
                podkladImage.GetComponent<UnityEngine.UI.Image>().enabled = false;
                podkladVyplnImage.GetComponent<UnityEngine.UI.Image>().enabled = false;           
            }
            else
            {

                if (!Pause_script.pauseValue)
                {

                    pakaImage.GetComponent<UnityEngine.UI.Image>().enabled = true;
                    podkladImage.GetComponent<UnityEngine.UI.Image>().enabled = true;
                    podkladVyplnImage.GetComponent<UnityEngine.UI.Image>().enabled = true;
                }
                else
                {
                    
                    pakaImage.GetComponent<UnityEngine.UI.Image>().enabled = false;
                    podkladImage.GetComponent<UnityEngine.UI.Image>().enabled = false;
                    podkladVyplnImage.GetComponent<UnityEngine.UI.Image>().enabled = false;
                }
            }
            // In FLIR view with more than 2 m of ground clearance, a rotor already above 0.5 is
            // pinned to 0.565 above 15 m or to 0.57 between 2 and 15 m; at 0.5 or below it is left
            // alone.
            if (Flir_script.inFlir && Dashboard_Gauges_Script.groundHit.distance > 2f) {
                if (helicopter_script.rotor_Velocity > 0.5f) { 
                if (Dashboard_Gauges_Script.groundHit.distance > 15) {
                    helicopter_script.rotor_Velocity = 0.565f;
                }else {
                    helicopter_script.rotor_Velocity = 0.57f;
                }
                }
            }
            else if (!engine_button.engineOff && !helicopter_script.crashedHelicopter && !Rotor_Destruction_Script.main_Rotor_Crashed && !Fuel.emptyFuel)
            {
                if (engine_button.starting == false)
                {
                    helicopter_script.rotor_Velocity = hodnota;
                }
                else {
                    StartCoroutine(SlowUp());
                }
            }
            else if (helicopter_script.rotor_Velocity > 0) {
                // Reached when the engine is off, the helicopter or main rotor has crashed, or the
                // fuel is empty.
                StartCoroutine(SlowDown());     
            }



            
			
		}

        /// <summary>
        /// Update starts this every frame; its synchronous part lowers the rotor by 0.0001 per
        /// frame, so going from 0.5 to 0 takes 5000 frames. Only the call that reaches exactly 0
        /// waits 2 s and sets rotationTurningOff, because after that Update stops starting it.
        /// </summary>
        public IEnumerator SlowDown() {
            if (helicopter_script.rotor_Velocity > 0) {
                helicopter_script.rotor_Velocity = Mathf.Max(0f, helicopter_script.rotor_Velocity - 0.0001f);
            }
            if (helicopter_script.rotor_Velocity == 0)
            {
                yield return new WaitForSeconds(2);
                rotationTurningOff = true;
                yield return null;
            }
        }
            
        public IEnumerator StopCompletely() {
            yield return new WaitForSeconds(4);
            helicopter_script.rotor_Velocity = 0;
            
        }    
		
		
        /// <summary>
        /// Also started every frame during start-up. Velocity gains about 0.005 per second below
        /// 0.1 and 0.01 per second from 0.1 to 0.3, so going from 0 to 0.3 takes about 40 s. The
        /// last branch is reached only at 0.3 or above; each such call waits 2 s, then clears
        /// engineOff and starting, and after that Update follows the lever.
        /// </summary>
        public IEnumerator SlowUp()
		{
			if(helicopter_script.rotor_Velocity <0.1f)
			{
                helicopter_script.rotor_Velocity += 0.0001f * (Time.deltaTime * 50);
			}else if(helicopter_script.rotor_Velocity <0.3f){
                helicopter_script.rotor_Velocity += 0.0002f * (Time.deltaTime * 50);
						
			}else if(helicopter_script.rotor_Velocity >0.245f)
			{
                    yield return new WaitForSeconds(2);
                    engine_button.engineOff = false;
                    engine_button.starting = false;
                    yield return null;
				
			}
		}		
		
		
		
		


	}

}
