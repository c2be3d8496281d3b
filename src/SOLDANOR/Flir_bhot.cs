/*
 * Drives the FLIR white-hot/black-hot toggle. Start picks a mission-dependent grayscale ramp
 * offset on the FLIR camera. The WHOT_BHOT button handler flips bhot and rewrites that offset.
 * Update shows this object's image and one of two indicator objects while Flir_script.inFlir holds
 * and the game is not paused. State is shared with Flir_script and Pause_script through their
 * static flags.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR
{
	public class Flir_bhot : MonoBehaviour {
		public Sprite wHot_Tex;
		public bool bhot;
		public GameObject FlirCam;
		public GameObject BHOT;
		public GameObject WHOT;
		public GameObject flirSwitch;
		public GameObject dtvSwitch;
		private bool noc = false;


		void Awake(){
			GetComponent<Image>().sprite = wHot_Tex;
			GetComponent<Image>().enabled = false;
			flirSwitch = GameObject.Find ("_FLIR_SWITCH");

			if (dtvSwitch == null) {
				dtvSwitch = GameObject.Find ("DTV_switch");
			}

			FlirCam = GameObject.Find("Flir_camera");
		}

		void Start (){
			// noc is set only for these four level names, and it selects the alternative offset
			// values in both Start and WHOT_BHOT.
			if (Application.loadedLevelName == "mission13" || Application.loadedLevelName == "LO_mission13" || Application.loadedLevelName == "mission14" || Application.loadedLevelName == "LO_mission14") {
				noc = true;
			} else {
				noc = false;
			}
			bhot = true;
			GrayscaleEffect gray = FlirCam.GetComponent<GrayscaleEffect>();
			
			if (FlirCam.GetComponent<GrayscaleEffect>() != null){
				if (noc) {
					gray.rampOffset = 0f;
				}
				else{
					gray.rampOffset = -0.08f;
				}
			}	
		}

		public void WHOT_BHOT(){
			if (Flir_script.inFlir) {
				GrayscaleEffect gray = FlirCam.GetComponent<GrayscaleEffect>();
				
				// Going back to bhot restores the Start offset outside noc levels (-0.08), but in
				// noc levels it uses 0.06 rather than 0.
				if (!bhot) {
					if (noc){
						gray.rampOffset = 0.06f;
					}
					else {
						gray.rampOffset = -0.08f;
					}
					flirSwitch.active = true;
					bhot = true; 
				} else {
					if (noc) {
						gray.rampOffset = 0.35f;
					}
					else{
						gray.rampOffset = 0.08f;
					}
					flirSwitch.active = false;
					bhot = false; 
				}
				if (dtvSwitch.active == true){
					GetComponent<Image>().enabled = true;
					dtvSwitch.active = false;
				}
			}
			else{
				GetComponent<Image>().enabled = false;
			}
		}
		
		void Update () {
			if (!Flir_script.inFlir) {
				GetComponent<Image>().enabled = false;
			}
		if (!Pause_script.pauseValue) {
			if (Flir_script.inFlir) {
				
				// When bhot is true, WHOT is shown and BHOT hidden; when it is false, the reverse.
				if (!bhot) {
					BHOT.active = true;
					WHOT.active = false;
				} else {
					BHOT.active = false;
					WHOT.active = true;
				}
				GetComponent<Image>().enabled = true;
			}
			else {
				BHOT.active = false;
				WHOT.active = false;
				GetComponent<Image>().enabled = false;
			}
		} else 
		{
			GetComponent<Image>().enabled = false;
			BHOT.active = false;
			WHOT.active = false;
		}
		}
		
	}
}
