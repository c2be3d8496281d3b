using UnityEngine;

namespace SOLDANOR
{
	/// <summary>
	/// Cockpit rocket readout with a shortened label; it does not check pause.
	/// </summary>
	public class text_rockets_cockpit : MonoBehaviour
	{
		private void Start()
		{
			this.Text = base.gameObject.GetComponent<TextMesh>();
		}

		
		private void Update()
		{
			text_rockets_cockpit.rocketCount = "ROCK: " + apache_rockets.bullet_amount;
			this.Text.text = text_rockets_cockpit.rocketCount;
		}

		
		public TextMesh Text;

		
		public static string rocketCount;
	}
}
