/*
 * Sets the scene ambient light and the skybox _Tint every frame. Cockpit view and the night
 * missions listed in Start get green, and everything else gets a fixed dark grey. Awake starts
 * from that dark grey, with Flir_script.stmivani set false before the change and true after it.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Texture_change_ambient : MonoBehaviour 
	{
		bool stealthhawk_night;
		public static float changeTime = 1;

		public void Awake()
		{
			Flir_script.stmivani = false;
			RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Color.white, changeTime * Time.deltaTime);
			RenderSettings.ambientLight = new Color(0.13f, 0.13f, 0.13f, 1f);
			Flir_script.stmivani = true;
		}
		
		public void Start()
		{
			if (Application.loadedLevelName == "mission27" || Application.loadedLevelName == "LO_mission27" || Application.loadedLevelName == "mission28" || Application.loadedLevelName == "LO_mission28")
			{
				stealthhawk_night = true;
			}
			else {
			
				stealthhawk_night = false;

			}
		}

		public void Update()
		{
			// This crash branch is not exclusive: in night missions or cockpit view the green
			// branch below still runs in the same frame and replaces these values.
			if (helicopter_script.crashedHelicopter)
			{
				RenderSettings.ambientLight = new Color(0.13f, 0.13f, 0.13f, 1f);
				RenderSettings.skybox.SetColor("_Tint", new Color(0.5f, 0.5f, 0.5f, 1f));


			}

			if (stealthhawk_night)
			{
				// Each frame the Lerp moves changeTime * deltaTime of the way toward green; at 60
				// fps with changeTime 1 that is about 1.7% per frame.
				RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Color.green, changeTime * Time.deltaTime);
				RenderSettings.skybox.SetColor("_Tint", new Color(0.1f, 0.6f, 0f, 1f));
			}

			else if (Flir_script.inCockpit)
			{
				RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight,Color.green, changeTime * Time.deltaTime);
				RenderSettings.skybox.SetColor("_Tint",new Color(0.1f,0.6f,0,1));
			}
			else
			{
				RenderSettings.ambientLight = new Color(0.13f,0.13f,0.13f,1);
				RenderSettings.skybox.SetColor("_Tint",new Color(0.5f,0.5f,0.5f,1));
			}
		}
	}
}
