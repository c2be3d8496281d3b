/*
 * While in the cockpit, shows Dashboard_Gauges_Script.vyskaInt as text and refreshes it each
 * frame; otherwise hides the text.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class HUD_text : MonoBehaviour
	{
		public void Update()
		{
			if (Flir_script.inCockpit)
			{
				GetComponent<GUIText>().enabled = true;
				GetComponent<GUIText>().text = string.Empty + Dashboard_Gauges_Script.vyskaInt;
				return;
			}
			GetComponent<GUIText>().enabled = false;
		}
	}
}
