/*
 * Draws the cockpit horizon line only while in the cockpit and before a crash, and rolls it
 * opposite to the assigned player object.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class HUD_line : MonoBehaviour
	{
		public void Awake()
		{
			// Awake clears the shared crash flag, so every reader of that flag starts in the
			// uncrashed state once this object loads.
			helicopter_script.crashedHelicopter = false;
			GetComponent<Renderer>().enabled = true;
		}

		public void Update()
		{
			if (Flir_script.inCockpit)
			{
				if (!helicopter_script.crashedHelicopter)
				{
					GetComponent<Renderer>().enabled = true;
					// The line takes the player's roll, opposite-signed.
					if (player.transform.eulerAngles.z != 0f)
					{
						Vector3 eulerAngles = transform.eulerAngles;
						eulerAngles.z = -player.transform.eulerAngles.z;
						transform.eulerAngles = eulerAngles;
					}
				}
				else
				{
					GetComponent<Renderer>().enabled = false;
				}
			}
			else
			{
				GetComponent<Renderer>().enabled = false;
			}
		}

		public GameObject player;

		public bool night;
	}
}
