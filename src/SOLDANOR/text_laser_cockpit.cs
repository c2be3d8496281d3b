using UnityEngine;

namespace SOLDANOR
{
	/// <summary>
	/// Cockpit guidance-time readout with no visibility conditions.
	/// </summary>
	public class text_laser_cockpit : MonoBehaviour
	{
		private void Start()
		{
			Text = gameObject.GetComponent<TextMesh>();
		}

		
		private void Update()
		{
			hellCount = Homing_artillery.cas.ToString("F1");
			Text.text = hellCount;
		}

		
		public TextMesh Text;

		
		public static string hellCount;
	}
}
