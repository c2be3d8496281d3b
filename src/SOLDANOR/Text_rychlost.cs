using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR
{
	/// <summary>
	/// Screen airspeed readout in knots that hides while paused.
	/// </summary>
	public class Text_rychlost : MonoBehaviour
	{
		public void Update()
		{
			if (!Pause_script.pauseValue)
			{
				if (this.rychlostText.gameObject != null)
				{
					this.rychlostText.gameObject.active = true;
					// The gauge value is divided by 2.532 and rounded, e.g. 253.2 shows as 100
					// kts.
					Text_rychlost.rychlost = Mathf.Round(Dashboard_Gauges_Script.rychlostInt / 2.532f);
					this.rychlostText.text = "SPD: " + Text_rychlost.rychlost + " kts";
					return;
				}
			}
			else if (this.rychlostText.gameObject != null)
			{
				this.rychlostText.gameObject.active = false;
			}
		}

		
		public static float rychlost;

		
		private float textSize;

		
		public Text rychlostText;
	}
}
