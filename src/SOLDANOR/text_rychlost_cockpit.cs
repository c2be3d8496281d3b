/*
 * Each frame writes Dashboard_Gauges_Script.rychlostInt divided by 2.532 and rounded into this
 * object's TextMesh, so 253.2 gives 100.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class text_rychlost_cockpit : MonoBehaviour
	{
		private void Start()
		{
			Text = gameObject.GetComponent<TextMesh>();
		}

		private void Update()
		{
			// Apache and ka50 cockpits get the bare number; all others get the SPD label and the
			// kts suffix.
			if (Flir_script.Apache || Flir_script.ka50)
			{
				rychlost = string.Empty + Mathf.Round(Dashboard_Gauges_Script.rychlostInt / 2.532f);
				Text.text = rychlost;
				return;
			}
			rychlost = "SPD: " + Mathf.Round(Dashboard_Gauges_Script.rychlostInt / 2.532f) + " kts";
			Text.text = rychlost;
		}

		
		public TextMesh Text;

		
		public static string rychlost;
	}
}
