/*
 * Shows an altitude line on a UI Text while the game is unpaused, taking the value from
 * Dashboard_Gauges_Script.vyskaInt each frame, and hides both the text and its panel while paused.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Text_vyska : MonoBehaviour 
	{
		string vehicle;
		public static bool uh60;
		public static bool ka50;
		public float vyska;
		float textSize;
		
		public UnityEngine.UI.Text vyskaText;
		public GameObject panel;
		
		public void Update()
		{
			if(!Pause_script.pauseValue)
			{
				if ( vyskaText.gameObject != null )
				{
					panel.active = true;
				vyskaText.gameObject.active = true;	
				vyska = Dashboard_Gauges_Script.vyskaInt;
				vyskaText.text = "ALT: "+vyska+" ft";	

				}
			}
			else
			{
				if(vyskaText.gameObject != null)
				{
					vyskaText.gameObject.active = false;
				}
				panel.active = false;
			}
		}
	}
}
