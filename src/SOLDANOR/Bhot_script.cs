/*
 * GUITexture toggle shown only in FLIR view; a click flips the static bhot flag, and the texture
 * is B_tex while bhot is false and W_tex while it is true.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Bhot_script : MonoBehaviour
	{
	
		public Texture2D B_tex;
		public Texture2D W_tex;
		public static bool bhot;
	
	
		public void Start()
		{
			GetComponent<GUITexture>().texture = B_tex;
			GetComponent<GUITexture>().enabled = false;
		}
	
		public void Update()
		{
			if(Flir_script.inFlir == true)
			{
				GetComponent<GUITexture>().enabled = true;
				if(bhot == false)
				{
					GetComponent<GUITexture>().texture = B_tex;
					// The texture is set before the click test, so the new image appears on the
					// next frame.
					if (Input.GetMouseButtonDown (0) && GetComponent<GUITexture>().HitTest(Input.mousePosition)) 
					{
						bhot = true;
					}
				}
				else
				{
					GetComponent<GUITexture>().texture = W_tex;
					
					if (Input.GetMouseButtonDown (0) && GetComponent<GUITexture>().HitTest(Input.mousePosition)) 
					{
						bhot = false;
					}
				}
			}
			else
			{
				// Leaving FLIR hides the button but keeps bhot unchanged.
				GetComponent<GUITexture>().enabled = false;
			}
		}
	}
}
