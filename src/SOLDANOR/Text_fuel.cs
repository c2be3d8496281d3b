/*
 * Each unpaused frame shows Dashboard_Gauges_Script.fYz, rounded, as a fuel percentage; pausing
 * hides the text.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR
{
	public class Text_fuel : MonoBehaviour
	{
		public void Update()
		{
			if (!Pause_script.pauseValue)
			{
				if (fuelText.gameObject != null)
				{
					fuelText.gameObject.active = true;
					// Mathf.Round sends halves to the even number, so 42.5 shows as 42.
					fuel = Mathf.Round(Dashboard_Gauges_Script.fYz);
					fuelText.text = "FUEL: " + fuel + "%";
					return;
				}
			}
			else if (fuelText.gameObject != null)
			{
				fuelText.gameObject.active = false;
			}
		}

		
		public static float fuel;

		
		public Text fuelText;
	}
}
