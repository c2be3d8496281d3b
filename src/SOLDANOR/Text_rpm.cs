/*
 * While the cockpit view is active and the helicopter hasn't crashed, shows
 * Dashboard_Gauges_Script.rpmInt as a percentage; otherwise the renderer is hidden.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Text_rpm : MonoBehaviour
	{
		public void Update()
		{
			if (Flir_script.inCockpit)
			{
				// Assigned, not multiplied, so repeating it every frame keeps the size at 1.5.
				if (Screen.width == 1920)
				{
					GetComponent<TextMesh>().characterSize = 1.5f;
				}
				if (!helicopter_script.crashedHelicopter)
				{
					GetComponent<Renderer>().enabled = true;
					rpms = "RPM:  " + Dashboard_Gauges_Script.rpmInt + " %";
					Text.text = rpms;
					return;
				}
				GetComponent<Renderer>().enabled = false;
				return;
			}
			else
			{
				GetComponent<Renderer>().enabled = false;
			}
		}

		
		public TextMesh Text;

		
		public static string rpms;
	}
}
