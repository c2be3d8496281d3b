/*
 * Hides a UI Image crosshair at Awake, then each frame shows it only while Flir_script.inFlir is
 * set and the helicopter has not crashed. It uses the cross_DTV sprite when DTV_script.dtvOn is
 * true and cross otherwise.
 */
using UnityEngine;

namespace SOLDANOR 
{   
	public class GUI_cross : MonoBehaviour
	{
		public Sprite cross;
		public Sprite cross_DTV;
		// Use this for initialization
		public void Awake () 
		{
			GetComponent<UnityEngine.UI.Image>().enabled = false;
		}
				
		// Update is called once per frame
		public void Update () 
		{
			if(Flir_script.inFlir && !helicopter_script.crashedHelicopter) 
			{
				if(DTV_script.dtvOn == false)
				{
					GetComponent<UnityEngine.UI.Image>().enabled = true;
					GetComponent<UnityEngine.UI.Image>().sprite = cross;
				}
				else
				{
					GetComponent<UnityEngine.UI.Image>().enabled = true;
					GetComponent<UnityEngine.UI.Image>().sprite = cross_DTV;
				}
			}
			else 
			{
				GetComponent<UnityEngine.UI.Image>().enabled = false;
			}
		}
	}
}
