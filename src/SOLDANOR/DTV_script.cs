/*
 * Toggles a DTV mode for the FLIR camera. The button, shown only in FLIR view, flips dtvOn, shows
 * or hides the DTV switch and label and turns the camera's grayscale effect off or on, while
 * Update forces DTV off whenever the switch object is inactive.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR
{
	public class DTV_script : MonoBehaviour
	{
		public Sprite tex;
		public static bool dtvOn = false;
	
		private GameObject bHot_obj;
		private GameObject wHot_obj;
		private GameObject FlirCam;
		private GameObject dtv_switch;
		private GameObject dtv_napis;
	
		public void Awake()
		{
			// All lookups run before anything is deactivated, since GameObject.Find does not
			// return inactive objects.
			bHot_obj = GameObject.Find("FLIR_WHOT");
			wHot_obj = GameObject.Find("FLIR_BHOT");
			FlirCam = GameObject.Find("Flir_camera");
			dtv_switch = GameObject.Find("DTV_switch");
			dtv_napis = GameObject.Find("DTV_napis");
			dtv_napis.active = false;
			dtvOn = false;
			dtv_switch.active = false;
			GetComponent<Image>().sprite = tex;
			GetComponent<Image>().enabled = false;
		}
	
		public void DTV_BTN()
		{
			if(Flir_script.inFlir == true)
			{
				GetComponent<Image>().enabled = true;
				if(dtvOn == false)
				{
					dtvOn = true;
					dtv_switch.active = true;
					dtv_napis.active = true;
					// Turning DTV on hides both polarity objects, and the off path below does not
					// reactivate them.
					FlirCam.GetComponent<GrayscaleEffect>().enabled = false;
					bHot_obj.active = false;
					wHot_obj.active = false;
				}
				else
				{
					dtvOn = false;
					dtv_switch.active = false;
					dtv_napis.active = false;
					FlirCam.GetComponent<GrayscaleEffect>().enabled = true;
				}
			}
			else
			{
				GetComponent<Image>().enabled = false;
			}
		}
	
		public void Update()
		{
			if(Flir_script.inFlir == true)
			{
				GetComponent<Image>().enabled = true;
				// If dtv_switch is inactive while in FLIR, this clears dtvOn, hides the label and
				// turns grayscale back on so the three stay in step.
				if(dtv_switch.active == false)
				{
					dtvOn = false;
					dtv_napis.active = false;
					FlirCam.GetComponent<GrayscaleEffect>().enabled = true;
				}
			}
			else
			{
				GetComponent<Image>().enabled = false;
			}
	
		}
	}
}
