/*
 * Shows Create_missile.helfire_number each unpaused frame, with a label picked from the vehicle
 * saved in PlayerPrefs; pausing hides the text.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR
{
	public class Text_hellfire : MonoBehaviour
	{
		public void Awake()
		{
			// The vehicle is read once, at load: apache, kiowa or cobra get the HELLFIRE label,
			// and any other value gets MISSILE.
			if (PlayerPrefs.GetString("vehicle") == "apache" || PlayerPrefs.GetString("vehicle") == "kiowa" || PlayerPrefs.GetString("vehicle") == "cobra")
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
				hellText.gameObject.active = true;
				if (apache)
				{
					hellCount = Create_missile.helfire_number;
					hellText.text = "HELLFIRE: " + hellCount;
					return;
				}
				hellCount = Create_missile.helfire_number;
				hellText.text = "MISSILE: " + hellCount;
				return;
			}
			else
			{
				hellText.gameObject.active = false;
			}
		}

		
		public Text hellText;

		
		public static float hellCount;

		
		public static bool apache;
	}
}
