using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR
{
	/// <summary>
	/// One readout serves two helicopters; MouseLook.hh60 decides which gun supplies the count.
	/// </summary>
	public class Text_gun_uh60 : MonoBehaviour
	{
		public void Update()
		{
			if (!Pause_script.pauseValue)
			{
				this.gunText.gameObject.active = true;
				// When the flag is false the count falls back to uh60_gun.
				if (MouseLook.hh60)
				{
					Text_gun_uh60.gunCount = hh60_gun.bullet_amount;
					this.gunText.text = "GUN: " + Text_gun_uh60.gunCount;
					return;
				}
				Text_gun_uh60.gunCount = uh60_gun.bullet_amount;
				this.gunText.text = "GUN: " + Text_gun_uh60.gunCount;
				return;
			}
			else
			{
				this.gunText.gameObject.active = false;
			}
		}

		
		public static float gunCount;

		
		public Text gunText;
	}
}
