/*
 * Each unpaused frame shows apache_gun.bullet_amount as the gun count; while paused the text
 * object is hidden.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR
{
	public class Text_gun : MonoBehaviour
	{
		public void Update()
		{
			if (!Pause_script.pauseValue)
			{
				gunText.gameObject.active = true;
				gunCount = apache_gun.bullet_amount;
				gunText.text = "GUN: " + gunCount;
				return;
			}
			gunText.gameObject.active = false;
		}

		
		public static float gunCount;

		
		public Text gunText;
	}
}
