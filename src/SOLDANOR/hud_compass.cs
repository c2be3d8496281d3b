using UnityEngine;

namespace SOLDANOR
{
	public class hud_compass : MonoBehaviour
	{
		public void Awake()
		{
			helicopter_script.crashedHelicopter = false;
			base.GetComponent<Renderer>().enabled = true;
		}

		public void Update()
		{
			// Reads this object's own yaw, not the helicopter's.
			this.stupne = base.transform.eulerAngles.y;
			if (Flir_script.inCockpit)
			{
				if (!helicopter_script.crashedHelicopter)
				{
					base.GetComponent<Renderer>().enabled = true;
					if (HUD_color.hudColor == 1)
					{
						base.GetComponent<Renderer>().material.color = Color.green;
					}
					if (HUD_color.hudColor == 2)
					{
						base.GetComponent<Renderer>().material.color = Color.red;
					}
					if (HUD_color.hudColor == 3)
					{
						base.GetComponent<Renderer>().material.color = Color.yellow;
					}
					base.GetComponent<Renderer>().material.SetTextureScale("_MainTex", new Vector2(0.1f, 1f));
					// Shifts the heading by 180 so the strip centers correctly, e.g. 90 becomes
					// 270 and 270 becomes 90. Exactly 0 and 180 are left unchanged.
					float num = this.stupne;
					if (num < 360f && num > 180f)
					{
						this.stupne = num - 180f;
					}
					else if (num < 180f && num > 0f)
					{
						this.stupne = num + 180f;
					}
					// At the default 0.003 the offset is 0.003 per degree; with tiling 0.1 the
					// texture shows a tenth of the strip.
					this.offset = this.stupne * this.scrollSpeed;
					base.GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(this.offset, 0f));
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

		public float offset;

		public Vector3 rotation;

		public float prevOffset;

		public float stupne;

		public Camera cockpitCam;

		public float camAngle;

		public float scrollSpeed = 0.003f;
	}
}
