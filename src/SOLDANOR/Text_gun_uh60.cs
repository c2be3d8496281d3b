/*
 * Each unpaused frame shows a gun count, taken from hh60_gun when MouseLook.hh60 is set and from
 * uh60_gun otherwise; pausing hides the text.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR
{
	public class Text_gun_uh60 : MonoBehaviour
	{
		public void Update()
		{
			if (!Pause_script.pauseValue)
			{
				gunText.gameObject.active = true;
				if (MouseLook.hh60)
				{
					gunCount = hh60_gun.bullet_amount;
					gunText.text = "GUN: " + gunCount;
					return;
				}
				gunCount = uh60_gun.bullet_amount;
				gunText.text = "GUN: " + gunCount;
				return;
			}
			else
			{
				gunText.gameObject.active = false;
			}
		}

		
		public static float gunCount;

		
		public Text gunText;
	}
}
