using UnityEngine;

namespace SOLDANOR
{
	/// <summary>
	/// Cockpit missile readout with a shortened label; it does not check pause.
	/// </summary>
	public class text_hellfire_cockpit : MonoBehaviour
	{
		private void Start()
		{
			this.Text = base.gameObject.GetComponent<TextMesh>();
		}

		
		private void Update()
		{
			// The value comes from the same counter the screen readout uses.
			text_hellfire_cockpit.hellCount = "HELL: " + Create_missile.helfire_number;
			this.Text.text = text_hellfire_cockpit.hellCount;
		}

		
		public TextMesh Text;

		
		public static string hellCount;
	}
}
