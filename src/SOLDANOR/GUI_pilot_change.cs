/*
 * Pilot-change button shown only in cockpit view when not paused and not crashed; a press pulses
 * the static click flag true for about 0.05 s for other scripts to poll.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.UI;

namespace SOLDANOR
{
	public class GUI_pilot_change : MonoBehaviour
	{
		public Sprite pilot_change_tex;
		public static bool click= false;
	
	
	
		public void Start()
		{
			GetComponent<Image>().sprite = pilot_change_tex;
			GetComponent<Image>().enabled = true;
		}
	
	
		public void Update()
		{
			if(!Pause_script.pauseValue)
			{
				if(Flir_script.inCockpit == true && helicopter_script.crashedHelicopter == false)
				{
					GetComponent<Image>().enabled = true;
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
	
	
	
		public void ChangePilot()
		{
			// Each press starts its own Delay, so a second press within 0.05 s is cleared by the
			// first coroutine.
			click = true;
			StartCoroutine(Delay());
		}
		public IEnumerator Delay()
		{
			yield return new WaitForSeconds(0.05f);
			click = false;
			yield return null;
		}
	}
}
