using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR
{
	/// <summary>
	/// Screen readout of the gun's bullet count that hides while paused.
	/// </summary>
	public class Text_gun : MonoBehaviour
	{
		public void Update()
		{
			if (!Pause_script.pauseValue)
			{
				this.gunText.gameObject.active = true;
				// The shared static is updated only while unpaused, so it holds the last unpaused
				// value during a pause.
				Text_gun.gunCount = apache_gun.bullet_amount;
				this.gunText.text = "GUN: " + Text_gun.gunCount;
				return;
			}
			this.gunText.gameObject.active = false;
		}

		
		public static float gunCount;

		
		public Text gunText;
	}
}
