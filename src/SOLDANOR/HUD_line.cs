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
					// The opposite-signed, deltaTime-scaled copy of the player's roll means the
					// applied angle changes with frame rate.
					if (this.player.transform.eulerAngles.z != 0f)
					{
						Vector3 eulerAngles = base.transform.eulerAngles;
						eulerAngles.z = -this.player.transform.eulerAngles.z * Time.deltaTime / 100f;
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
