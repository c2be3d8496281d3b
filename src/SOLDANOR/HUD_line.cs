using UnityEngine;

namespace SOLDANOR
{
	public class HUD_line : MonoBehaviour
	{
		public void Awake()
		{
			helicopter_script.crashedHelicopter = false;
			base.GetComponent<Renderer>().enabled = true;
		}

		public void Update()
		{
			if (Flir_script.inCockpit)
			{
				if (!helicopter_script.crashedHelicopter)
				{
					base.GetComponent<Renderer>().enabled = true;
					// The line takes the player's roll, opposite-signed.
					if (this.player.transform.eulerAngles.z != 0f)
					{
						Vector3 eulerAngles = base.transform.eulerAngles;
						eulerAngles.z = -this.player.transform.eulerAngles.z;
						base.transform.eulerAngles = eulerAngles;
					}
				}
				else
				{
					base.GetComponent<Renderer>().enabled = false;
				}
			}
			else
			{
				base.GetComponent<Renderer>().enabled = false;
			}
		}

		public GameObject player;

		public bool night;
	}
}
