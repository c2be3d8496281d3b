/*
 * Shows Homing_artillery.cas to one decimal only while unpaused, in FLIR view, not crashed and
 * with Create_missile_artillery.justFired set; otherwise hides the text.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR
{
	public class Text_laser : MonoBehaviour
	{
		public void Update()
		{
			if (!Pause_script.pauseValue && Flir_script.inFlir && !helicopter_script.crashedHelicopter && Create_missile_artillery.justFired)
			{
				hellText.gameObject.active = true;
				laserTime = Homing_artillery.cas;
				hellText.text = laserTime.ToString("F1");
				return;
			}
			hellText.gameObject.active = false;
		}

		
		public Text hellText;

		
		public static float laserTime;
	}
}
