/*
 * Runs a three-mode camera toggle. Awake finds the Flir, cockpit, cockpit-model and third-person
 * objects by name, starts in third person and reads the vehicle and level. Each CameraChange call
 * then steps from third person to cockpit to Flir and back to third person. The mode is kept in
 * the static inThird, inCockpit and inFlir flags so other scripts can read it. Awake must run
 * before CameraChange, which relies on the references it fills.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{
	
	public class Flir_script : MonoBehaviour {
	
		public Sprite camera_BTN;
	
		/// <summary>
		/// Starts true; only the cockpit-to-Flir step sets it false, and nothing in this class sets
		/// it true again.
		/// </summary>
		public static bool stmivani = true;
	
		public static bool inFlir;
		public static bool inCockpit;
		public static bool inThird;
		
		public GameObject CockpitCamera;
		public GameObject CockpitCameraModel;
		public GameObject ThirdPersonCamera;
		public GameObject FlirCamera;
	
		public static float currentDistance;
	
		public  bool camIcon;
		public static bool FlirPossible;
		public GameObject TextCamera;
		
		public static bool Apache;
		public static bool ka50;
		
		
		
		private bool flir_tutorial;
		/// <summary>
		/// While true, CameraChange skips the mode cycle; only the tutorial block at the end of
		/// CameraChange sets or clears it.
		/// </summary>
		private bool disable_btn;
	
		public void Start ()
		{
			GetComponent<UnityEngine.UI.Image>().sprite = camera_BTN;
			gameObject.GetComponent<UnityEngine.UI.Image>().enabled = true;
		
		// Apache is true for the vehicle values apache, cobra, kiowa and tiger; any other value,
		// including a missing key, gives false.
		if (PlayerPrefs.GetString("vehicle") == "apache" || PlayerPrefs.GetString("vehicle") == "cobra" || PlayerPrefs.GetString("vehicle") == "kiowa" ||PlayerPrefs.GetString("vehicle") == "tiger")
		{
			Apache = true;
		}else
		{
			Apache = false;
		}
	
		}
	
		public void Update ()
		{
		
			if (Pause_script.pauseValue)
			{
				GetComponent<UnityEngine.UI.Image>().enabled = false;
			}else
			{
				GetComponent<UnityEngine.UI.Image>().enabled = true;
			}

		}
	

		public void Awake()
		{

			// Find returns null unless an active object has that exact name, and the later calls
			// dereference all four of these.
			FlirCamera = GameObject.Find("Flir_camera");
			CockpitCamera = GameObject.Find("Cockpit_camera");
			ThirdPersonCamera = GameObject.Find("main_Camera");
			CockpitCameraModel = GameObject.Find("Cockpit_camera_model");
			CockpitCameraModel.active = false;

		if ((Application.loadedLevelName == "Level_11_apache_tutorial") ||(Application.loadedLevelName == "LO_Level_11_apache_tutorial"))
		{
			flir_tutorial = true;
		}else
		{
			flir_tutorial = false;
		}
		
	
		FlirPossible = true;
		
		inThird = true;
		inFlir  = false;
		inCockpit = false;
		camIcon = true;	
		
		// Only the Camera components are turned off here; the first CameraChange call deactivates
		// the cockpit and Flir objects themselves.
		FlirCamera.GetComponent<Camera>().enabled = false;
		CockpitCamera.GetComponent<Camera>().enabled = false;
		
		TextCamera = GameObject.Find("Text_camera");
		
		if (PlayerPrefs.GetString("vehicle") == "ka50")
		{
			ka50 = true;
		}else
		{
			ka50 = false;
		}
		AudioListener.volume = 1;
		//overeni vehicle
		if (PlayerPrefs.GetString("vehicle") == "apache" || PlayerPrefs.GetString("vehicle") == "cobra" || PlayerPrefs.GetString("vehicle") == "kiowa" || PlayerPrefs.GetString("vehicle") == "tiger")
		{
			Apache = true;
		}else
		{
			Apache = false;
		}
		}
	
		public void CameraChange()
		{
		
			
			if (ThirdPersonCamera.active == true)
			{
				CockpitCamera.active = false;
				FlirCamera.active = false;
			}
			
			
			if(inCockpit && !helicopter_script.crashedHelicopter)
			{
				CockpitCameraModel.active = true;
			}else
			{
				CockpitCameraModel.active = false;
			}
			
			// A crash forces third person on every call, and the cycle below is then skipped
			// because its guard also tests crashedHelicopter.
			if(helicopter_script.crashedHelicopter)
			{
				inThird = true;
				inCockpit = false;
				inFlir = false;
				CockpitCamera.active = false;
				FlirCamera.active = false;
				ThirdPersonCamera.active = true;
				ThirdPersonCamera.GetComponent<Camera>().enabled = true;
				
			}

			
	
			if(!Pause_script.pauseValue && !helicopter_script.crashedHelicopter && !disable_btn)
			{
				if(FlirPossible == true)
				{
					if(inThird)
					{
						AudioListener.volume = 0.2f;
						// Every step turns antialiasing off, and nothing here turns it back on.
						if (QualitySettings.antiAliasing != 0)
						{
							QualitySettings.antiAliasing = 0;
						}
						ThirdPersonCamera.active = false;
						CockpitCamera.active = true;
						CockpitCamera.GetComponent<Camera>().enabled = true;

						CockpitCameraModel.active = true;
						inCockpit = true;
						inThird = false;
						inFlir = false;

						Cockpit_Look.vycentrovat = true;
						
	
							// The AudioSource plays only when entering the cockpit while
							// Texture_change.noc is true.
							if(Texture_change.noc)
							{
								GetComponent<AudioSource>().Play();
								
							}
						
						
					}else
					{
						if (inCockpit)
						{
							AudioListener.volume = 0.15f;
					
							if (QualitySettings.antiAliasing != 0)
							{
								QualitySettings.antiAliasing = 0;
							}
							CockpitCamera.active = false;
							FlirCamera.active = true;
							FlirCamera.GetComponent<Camera>().enabled = true;
							
							inFlir = true;
							
							stmivani = false;
							inCockpit = false;
							inThird = false;
							Cockpit_Look_HUD.doKokpitu = true;
						
							Cockpit_Look.vycentrovat = true;

						}else
						{
							if(inFlir)
							{
								// The ground distance is captured at the moment of leaving Flir.
								currentDistance = Dashboard_Gauges_Script.groundHit.distance;

								AudioListener.volume = 1;
				
								if (QualitySettings.antiAliasing != 0)
								{
									QualitySettings.antiAliasing = 0;
								}
								FlirCamera.active = false;
								ThirdPersonCamera.active = true;
								ThirdPersonCamera.GetComponent<Camera>().enabled = true;
								
								inThird = true;
								inFlir = false;
								inCockpit = false;
							
								Cockpit_Look.vycentrovat = true;
								
								// MouseLook.calibrateFlir is raised only when
								// target_helfires.locked is false.
								if (target_helfires.locked == false)
								{
									MouseLook.calibrateFlir = true;
								}
							}
						}
					
					
					}
				}
			}
			// This block runs after the cycle, so it undoes any step taken in the same call.
			// Trace: call 1, with pause_camera_switch set, cycles, then forces third person and
			// sets disable_btn. Call 2, with the switch cleared, skips the cycle and clears
			// disable_btn. Only call 3 cycles again.
			if(flir_tutorial)
			{

				if(GUI_FLIR_tutorial.pause_camera_switch)
				{
					disable_btn = true;
					
					inThird = true;
					inCockpit = false;
					inFlir = false;
					
					ThirdPersonCamera.active = true;
					CockpitCamera.active = false;
					CockpitCamera.GetComponent<Camera>().enabled = false;

					CockpitCameraModel.active = false;
					
					FlirCamera.active = false;
					FlirCamera.GetComponent<Camera>().enabled = false;
				}else
				{
					disable_btn = false;
				}
			}
			
	
		}
		
	
		
		
		/// <summary>
		/// After 0.1 s, switches from Flir to third person without changing volume, antialiasing or
		/// currentDistance.
		/// </summary>
		public IEnumerator Wait()
		{
			
			yield return new WaitForSeconds(0.1f);
			FlirCamera.active = false;
			ThirdPersonCamera.active = true;
			ThirdPersonCamera.GetComponent<Camera>().enabled = true;
			
			inThird = true;
			inFlir = false;
			inCockpit = false;
			yield return null;
		}
	
	} 
}
