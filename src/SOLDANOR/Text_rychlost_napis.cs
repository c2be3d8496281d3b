/*
 * Drives a speed readout on a TextMesh. Start scales the character size once for a few exact
 * screen widths, then Update sets visibility, colour and text each frame from static flags on
 * other scripts. In cockpit view the label follows HUD_color.hudColor and is hidden after a crash.
 * In third-person view it is always green and shown. The formatted string is also stored in the
 * static rychlost.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Text_rychlost_napis : MonoBehaviour
	{
		public TextMesh Text;
		public static string rychlost;
		float textSize;

		public void Start()
		{
			if(Screen.width == 1920)
			{
				// Only widths 1920, 1334 and 2436 are scaled; any other width keeps the prefab
				// size.
				GetComponent<TextMesh>().characterSize *= 1.49f;
			}
			else if ( Screen.width == 1334)
			{
				GetComponent<TextMesh> ( ).characterSize *= 1.39f;
			}
			else if(Screen.width == 2436)
			{
				GetComponent<TextMesh>().characterSize *= 1.49f;
				Vector3 newPosition = transform.position;
				newPosition.x = 45;
				newPosition.y -= 0.25f;
				transform.position = newPosition;
			}
			textSize = GetComponent<TextMesh>().characterSize;
		}
		
		public void Update ()
		{
			if(Flir_script.inCockpit)
			{
				if ( Screen.width == 1920 )
				{
					GetComponent<TextMesh>().characterSize = 1.2f;
				}
				if(!helicopter_script.crashedHelicopter)
				{
					GetComponent<Renderer>().enabled = true;
					if ( HUD_color.hudColor == 1 )
					{
						GetComponent<Renderer>().material.color = new Color ( 0, 1f, 0, 2f );
					}
					if(HUD_color.hudColor == 2)
					{
						GetComponent<Renderer>().material.color = new Color(1f, 0, 0, 1f);
					}
					if ( HUD_color.hudColor == 3 )
					{
						GetComponent<Renderer>().material.color = Color.yellow;
					}
					if(Flir_script.Apache )
				{
					// Apache shows the bare number, e.g. rychlostInt 100 gives 100 / 2.532 ≈
					// 39.49, which rounds to 39; other cockpits wrap the same value as "SPD: 39
					// kts".
					rychlost = string.Empty + Mathf.Round(Dashboard_Gauges_Script.rychlostInt/2.532f);
					Text.text = rychlost;
				}
				else 
				{		
					rychlost = "SPD: "+Mathf.Round(Dashboard_Gauges_Script.rychlostInt/2.532f) + " kts";	
					Text.text = rychlost;
				}
				}
				else
				{
					GetComponent<Renderer>().enabled = false;
				}
			}

			else if ( Flir_script.inThird )
			{
				GetComponent<Renderer>().material.color = new Color ( 0, 1f, 0, 2f );

				rychlost = "SPD: "+Mathf.Round(Dashboard_Gauges_Script.rychlostInt/2.532f) + " kts";
				Text.text = rychlost;
				GetComponent<Renderer>().enabled = true;
				if ( Screen.width == 1920 )
				{
					GetComponent<TextMesh>().characterSize = 1.3f;
				}
			}
			else
			{
				if(Screen.width == 1920)
				{
					GetComponent<TextMesh>().characterSize = 1.3f;
				}
			}
		}
	}
}
