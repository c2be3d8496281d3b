/*
 * Picks between the Text_LO and Text objects by screen width at start, showing the low variant
 * only at width 1136.
 */
using UnityEngine;

public class Text_switch : MonoBehaviour {
	public GameObject TextLO;
	public GameObject TextHI;

	public void Start()
	{

		// Widths of 960 or less change nothing, so both objects keep their scene state; at 2436
		// Text is also moved to x = 0.2.
		if(Screen.width > 960)
		{
			if(Screen.width == 1136)
			{	

				TextLO = GameObject.Find("Text_LO");
				TextHI = GameObject.Find("Text");
				TextHI.active = false;
				TextLO.active = true;

			}
			else if (Screen.width == 2436)
			{
				TextLO = GameObject.Find("Text_LO");
				TextHI = GameObject.Find("Text");
				TextHI.active = true;
				TextLO.active = false;
				Vector3 newPosition = TextHI.transform.position;
				newPosition.x = 0.2f;
				TextHI.transform.position = newPosition;
			}	
			else
			{
				TextLO = GameObject.Find("Text_LO");
				TextHI = GameObject.Find("Text");
				TextHI.active = true;
				TextLO.active = false;
			}
	}
	}

}
