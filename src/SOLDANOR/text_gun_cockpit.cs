using UnityEngine;

namespace SOLDANOR
{
	/// <summary>
	/// Cockpit gun readout; it does not check pause.
	/// </summary>
	public class text_gun_cockpit : MonoBehaviour
	{
		private void Start()
		{
			this.Text = base.gameObject.GetComponent<TextMesh>();
		}

		
		private void Update()
		{
			// The "GUN: " label is used here just as on the screen readout.
			text_gun_cockpit.gunCount = "GUN: " + apache_gun.bullet_amount;
			this.Text.text = text_gun_cockpit.gunCount;
		}

		
		public TextMesh Text;

		
		public static string gunCount;
	}
}
