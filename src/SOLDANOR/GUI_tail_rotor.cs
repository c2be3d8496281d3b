/*
 * Right tail-rotor pedal button: press and release set the static touched flag, and each frame
 * outside pause and FLIR it greys while held and sets helicopter_script.tailRotorDirection to 1.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR
{
	public class GUI_tail_rotor : MonoBehaviour
	{
		public Sprite rightArrow;
		public static bool multiTouchEnabled;
		private Color defaultColor;
		public static bool touched = false;
	
	
		public void Start()
		{
			touched = false;
		}
	
	
		public void Awake()
		{
			GetComponent<Image>().enabled = true;
			GetComponent<Image>().sprite = rightArrow;
			defaultColor = GetComponent<Image>().color;
			multiTouchEnabled = true;
		}
		
	
		public void Pedal_Right_Start()
		{
			touched = true;
		}
		public void Pedal_Right_Stop()
		{
			touched = false;
		}
	
		public void Update()
		{
			if(!Pause_script.pauseValue)
			{
				if(!Flir_script.inFlir)
				{
					GetComponent<Image>().enabled = true;
					// Color is reset every frame before the touched check, so releasing the pedal
					// restores it at once.
					GetComponent<Image>().color = defaultColor;
					if(touched == true)
					{
						GetComponent<Image>().color = Color.gray;
						helicopter_script.tailRotorDirection = 1;
						// With both pedals held at vyskaInt 2 or less, direction becomes 0 and the
						// button turns dark red; at 3 or more, the two pedal scripts each write
						// their own value and the later Update wins.
						if(GUI_tail_rotor_negative.touched == true && Dashboard_Gauges_Script.vyskaInt <= 2)
						{
							helicopter_script.tailRotorDirection = 0;
							GetComponent<Image>().color = new Color(0.3f, 0f, 0f, 0.8f);
						}
					}
				}
				else
				{
					GetComponent<Image>().enabled = false;
				}
			}
			else
			{
				GetComponent<Image>().enabled = false;
			}
		}
	
	}
}
