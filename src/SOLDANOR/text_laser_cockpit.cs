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
			this.Text = base.gameObject.GetComponent<TextMesh>();
		}

		
		private void Update()
		{
			text_laser_cockpit.hellCount = Homing_artillery.cas.ToString("F1");
			this.Text.text = text_laser_cockpit.hellCount;
		}

		
		public TextMesh Text;

		
		public static string hellCount;
	}
}
