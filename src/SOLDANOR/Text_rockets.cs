/*
 * Each unpaused frame shows apache_rockets.bullet_amount, labelled HYDRA when PlayerPrefs holds
 * apache or kiowa as the vehicle and ROCKET for any other value; pausing hides the text.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR
{
	public class Text_rockets : MonoBehaviour
	{
		public void Awake()
		{
			if (PlayerPrefs.GetString("vehicle") == "apache" || PlayerPrefs.GetString("vehicle") == "kiowa")
			{
				apache = true;
				return;
			}
			apache = false;
		}

		
		public void Update()
		{
			if (!Pause_script.pauseValue)
			{
				rocketText.gameObject.active = true;
				if (apache)
				{
					rocketsCount = apache_rockets.bullet_amount;
					rocketText.text = "HYDRA: " + rocketsCount;
					return;
				}
				rocketsCount = apache_rockets.bullet_amount;
				rocketText.text = "ROCKET: " + rocketsCount;
				return;
			}
			else
			{
				rocketText.gameObject.active = false;
			}
		}

		
		public Text rocketText;

		
		public static float rocketsCount;

		
		/// <summary>
		/// Set only in Awake, so the label stays fixed for the component's lifetime.
		/// </summary>
		private bool apache;
	}
}
