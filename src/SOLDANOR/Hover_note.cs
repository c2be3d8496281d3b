/*
 * Shows a tutorial hover hint when the tutorial is on, the aircraft is more than 1 unit above the
 * ground and hover is not yet on.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Hover_note : MonoBehaviour
	{
		public void Awake()
		{
			GetComponent<GUITexture>().enabled = false;
			hoverNote = false;
			Hover.hoverIsOn = false;
			GUI_rotor_note.guiRotor_clicked = false;
		}

		public void Update()
		{
			if (Dashboard_Gauges_Script.groundHit.distance > 1f)
			{
				if (Tutorial.tutorialOn)
				{
					if (!Hover.hoverIsOn)
					{
						// hoverNote latches after the first showing, so once hidden the hint does
						// not come back until Awake resets the flag.
						if (!hoverNote)
						{
							hoverNote = true;
							GetComponent<GUITexture>().enabled = true;
							GetComponent<GUITexture>().texture = tex;
						}
					}
					else
					{
						GetComponent<GUITexture>().enabled = false;
					}
				}
				else
				{
					GetComponent<GUITexture>().enabled = false;
				}
			}
			else
			{
				GetComponent<GUITexture>().enabled = false;
			}
		}

		public Texture2D tex;

		public static bool hoverNote;
	}
}
