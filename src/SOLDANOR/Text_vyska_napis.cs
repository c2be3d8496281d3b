/*
 * Does for altitude what the speed readout does for speed. Start rescales the TextMesh for a few
 * exact screen widths, and Update sets visibility, colour and text each frame from static view and
 * crash flags. Cockpit view tints the label by HUD_color.hudColor and hides it after a crash,
 * while third-person view forces green and shows it. Any other view only adjusts the size at width
 * 1920.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Text_vyska_napis : MonoBehaviour
	{
		public TextMesh Text;
		public string vyska;

		public void Start()
		{
			if(Screen.width == 1920)
			{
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
				// At width 2436 the label is pinned to x = 45 and dropped 3 units below its placed
				// height.
				newPosition.y -= 3f;
				transform.position = newPosition;
			}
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
					if(Flir_script.Apache)
				{
					// Apache shows the raw value after a single space, e.g. vyskaInt 500 becomes "
					// 500"; other cockpits get "ALT: 500ft" with no space before the unit.
					vyska = " "+Dashboard_Gauges_Script.vyskaInt;
					Text.text = vyska;
				}
				else
				{
					vyska = "ALT: "+Dashboard_Gauges_Script.vyskaInt + "ft";
					Text.text = vyska;
				}
				}
				else
				{
					GetComponent<Renderer>().enabled = false;
				}

			}
			else if( Flir_script.inThird)
			{
				GetComponent<Renderer>().material.color = new Color( 0 , 1f , 0 , 2f );
				vyska = "ALT: "+Dashboard_Gauges_Script.vyskaInt+" ft";
				Text.text = vyska;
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
