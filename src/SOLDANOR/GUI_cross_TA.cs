/*
 * Every frame, shows the cross texture on this object's GUITexture while Flir_script.inFlir and
 * target_helfires.locked both hold, and hides it otherwise. GUI_cross_center covers the unlocked
 * case.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class GUI_cross_TA : MonoBehaviour
	{
		public Texture2D cross;
		// Use this for initialization
		public void Awake () 
		{
			GetComponent<GUITexture>().enabled = false;
			useGUILayout = false;
		}
		
		// Update is called once per frame
		public void Update () 
		{
			if(Flir_script.inFlir && target_helfires.locked) 
			{
				GetComponent<GUITexture>().enabled = true;
				GetComponent<GUITexture>().texture = cross;
				if(Flir_fov.wide == true)
				{
					
				}
				else
				{
					
				}
			}
			else 
			{
				GetComponent<GUITexture>().enabled = false;
			}
		}
	}
}
