using UnityEngine;

namespace SOLDANOR
{
	public class HUD_text : MonoBehaviour
	{
		public void Update()
		{
			if (Flir_script.inCockpit)
			{
				base.GetComponent<GUIText>().enabled = true;
				// Shows the altitude integer as plain text, in the cockpit only.
				string text = string.Empty + Dashboard_Gauges_Script.vyskaInt;
				base.GetComponent<GUIText>().text = text;
				return;
			}
			base.GetComponent<GUIText>().enabled = false;
		}
	}
}
