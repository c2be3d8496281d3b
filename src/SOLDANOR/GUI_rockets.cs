/*
 * Rocket fire button: a press sets the static shooting flag only outside FLIR view, the sprite
 * switches to rockets_none in FLIR, and the button hides while paused.
 */
using UnityEngine;
using UnityEngine.UI;


namespace SOLDANOR
{
	public class GUI_rockets : MonoBehaviour
	{
		public static bool shooting;
		public Sprite rockets_tex;
		public Sprite rockets_none;

		public void Awake()
		{
			GetComponent<Image>().sprite = rockets_tex;
			GetComponent<Image>().enabled = true;
			shooting = false;
		}
	
		public void RocketsStart()
		{
			// apache_rockets clears shooting after each pair, so each press asks for one salvo.
			if(Flir_script.inFlir == false && shooting == false)
				shooting = true;
		}
	
		public void Update()
		{
			if(Pause_script.pauseValue)
			{
				GetComponent<Image>().enabled = false;
			}
			else
			{
				GetComponent<Image>().enabled = true;
				if(Flir_script.inFlir == true)
				{
					GetComponent<Image>().sprite = rockets_none;
				}
				else
				{
					GetComponent<Image>().sprite = rockets_tex;
				}
			}
		}
	}
}
