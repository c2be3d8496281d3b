/*
 * Every frame, shows this GUITexture while in FLIR with no target locked, and hides it otherwise.
 * The cross texture is assigned only while Flir_fov.wide is true; in the narrow field the texture
 * already set stays.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class GUI_cross_center : MonoBehaviour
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
			if(Flir_script.inFlir && !target_helfires.locked) 
			{
				GetComponent<GUITexture>().enabled = true;
				if(Flir_fov.wide == true)
				{
					GetComponent<GUITexture>().texture = cross;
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
