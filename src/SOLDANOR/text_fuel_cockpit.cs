/*
 * Each frame writes Dashboard_Gauges_Script.fYz, rounded, as a fuel percentage into this object's
 * TextMesh, with no pause check.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class text_fuel_cockpit : MonoBehaviour
	{
		private void Start()
		{
			Text = gameObject.GetComponent<TextMesh>();
		}

		
		private void Update()
		{
			fuel = "FUEL:  " + Mathf.Round(Dashboard_Gauges_Script.fYz).ToString() + " %";
			Text.text = fuel;
		}

		
		public TextMesh Text;

		
		public static string fuel;
	}
}
