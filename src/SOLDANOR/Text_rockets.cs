using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR
{
	/// <summary>
	/// Chooses "HYDRA" for apache and kiowa and "ROCKET" for everything else.
	/// </summary>
	public class Text_rockets : MonoBehaviour
	{
		public void Awake()
		{
			// Unlike Text_hellfire, cobra is not in this list, and the flag belongs to each
			// instance rather than being static.
			if (PlayerPrefs.GetString("vehicle") == "apache" || PlayerPrefs.GetString("vehicle") == "kiowa")
			{
				this.apache = true;
				return;
			}
			this.apache = false;
		}

		
		public void Update()
		{
			if (!Pause_script.pauseValue)
			{
				this.rocketText.gameObject.active = true;
				if (this.apache)
				{
					Text_rockets.rocketsCount = apache_rockets.bullet_amount;
					this.rocketText.text = "HYDRA: " + Text_rockets.rocketsCount;
					return;
				}
				Text_rockets.rocketsCount = apache_rockets.bullet_amount;
				this.rocketText.text = "ROCKET: " + Text_rockets.rocketsCount;
				return;
			}
			else
			{
				this.rocketText.gameObject.active = false;
			}
		}

		
		public Text rocketText;

		
		public static float rocketsCount;

		
		private bool apache;
	}
}
