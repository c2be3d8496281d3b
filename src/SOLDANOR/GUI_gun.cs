/*
 * Holds the static gun shooting flag, set by the press handler and cleared by the release handler,
 * and hides the gun button while paused.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class GUI_gun : MonoBehaviour
	{
		public static bool shooting;
		public GameObject gun_BTN;
		public void Awake()
		{
			// Static fields persist across scene loads, so the flag is reset on wake.
			shooting = false;
		}

		
	
		public void GunStart()
		{
			if(shooting == false)
			{
				shooting = true;
			}
		}
		public void GunStop()
		{
			if(shooting == true)
			{
				shooting = false;
			}
		}
		public void Update()
		{
			if(Pause_script.pauseValue)
			{
				gun_BTN.active = false;
			}
			else
			{
				gun_BTN.active = true;
			}
		}
	}
}
