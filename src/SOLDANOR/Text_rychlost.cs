/*
 * Each unpaused frame shows Dashboard_Gauges_Script.rychlostInt divided by 2.532 and rounded,
 * labelled in knots; pausing hides the text.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR
{
	public class Text_rychlost : MonoBehaviour
	{
		public void Update()
		{
			if (!Pause_script.pauseValue)
			{
				if (rychlostText.gameObject != null)
				{
					rychlostText.gameObject.active = true;
					// For example, a value of 253.2 gives 100, shown as "SPD: 100 kts".
					rychlost = Mathf.Round(Dashboard_Gauges_Script.rychlostInt / 2.532f);
					rychlostText.text = "SPD: " + rychlost + " kts";
					return;
				}
			}
			else if (rychlostText.gameObject != null)
			{
				rychlostText.gameObject.active = false;
			}
		}

		
		public static float rychlost;

		
		private float textSize;

		
		public Text rychlostText;
	}
}
