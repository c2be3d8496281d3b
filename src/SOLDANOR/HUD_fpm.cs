/*
 * Shows this GUITexture only while Flir_script.inCockpit is set and
 * helicopter_script.crashedHelicopter is not, checking both static flags every frame.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class HUD_fpm : MonoBehaviour
	{
		public void Update()
		{
			if (Flir_script.inCockpit)
			{
				if (!helicopter_script.crashedHelicopter)
				{
					GetComponent<GUITexture>().enabled = true;
				}
				else
				{
					GetComponent<GUITexture>().enabled = false;
				}
			}
			else
			{
				GetComponent<GUITexture>().enabled = false;
			}
		}
	}
}
