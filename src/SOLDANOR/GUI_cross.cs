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
			// Hidden until the first Update decides whether the FLIR crosshair applies.
			GetComponent<UnityEngine.UI.Image>().enabled = false;
		}
				
		// Update is called once per frame
		public void Update () 
		{
			// The crosshair shows only in FLIR and never after a crash, and its sprite swaps each
			// frame with the DTV mode.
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
			// The centre cross and the TA cross are never both shown: this one needs no missile
			// lock and that one needs a lock.
			if(Flir_script.inFlir && !target_helfires.locked) 
			{
				GetComponent<GUITexture>().enabled = true;
				// In narrow field of view the texture is left as it was.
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
