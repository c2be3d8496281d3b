/*
 * Left tail-rotor pedal button mirroring GUI_tail_rotor: while held outside pause and FLIR it
 * greys and sets helicopter_script.tailRotorDirection to 2.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR
{
	public class GUI_tail_rotor_negative : MonoBehaviour
	{
		public Sprite leftArrow;
		public static bool multiTouchEnabled;
		private Color defaultColor;
		public static bool touched = false;
	
		public void Awake()
		{
			// useGUILayout false lets Unity skip the OnGUI layout pass for this behaviour.
			useGUILayout = false;
			GetComponent<Image>().enabled = true;
			GetComponent<Image>().sprite = leftArrow;
			defaultColor = GetComponent<Image>().color;
			multiTouchEnabled = true;
		}
		
	
		public void Start()
		{
			touched = false;
		}
	
	
		public void Pedal_Left_Start()
		{
			touched = true;
		}
		public void Pedal_Left_Stop()
		{
			touched = false;
		}
	
		public void Update()
		{
			if(!Pause_script.pauseValue)
			{
				if(!Flir_script.inFlir)
				{
					GetComponent<Image>().color = defaultColor;
					GetComponent<Image>().enabled = true;
					if(touched == true)
					{
						GetComponent<Image>().color = Color.gray;
						// 2 is the left-pedal value; the right pedal writes 1.
						helicopter_script.tailRotorDirection = 2;
						// Holding both pedals at vyskaInt 2 or less gives 0 and a dark red button,
						// the same as in the right-pedal script.
						if(GUI_tail_rotor.touched == true && Dashboard_Gauges_Script.vyskaInt <= 2)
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
