/*
 * Scrolls a compass tape texture by this object's own yaw, showing a tenth of the texture's width,
 * and tints it from HUD_color.hudColor while in the cockpit before a crash.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class hud_compass : MonoBehaviour
	{
		public void Awake()
		{
			helicopter_script.crashedHelicopter = false;
			GetComponent<Renderer>().enabled = true;
		}

		public void Update()
		{
			stupne = transform.eulerAngles.y;
			if (Flir_script.inCockpit)
			{
				if (!helicopter_script.crashedHelicopter)
				{
					GetComponent<Renderer>().enabled = true;
					// Values other than 1, 2 or 3 leave the color as it was.
					if (HUD_color.hudColor == 1)
					{
						GetComponent<Renderer>().material.color = Color.green;
					}
					if (HUD_color.hudColor == 2)
					{
						GetComponent<Renderer>().material.color = Color.red;
					}
					if (HUD_color.hudColor == 3)
					{
						GetComponent<Renderer>().material.color = Color.yellow;
					}
					GetComponent<Renderer>().material.SetTextureScale("_MainTex", new Vector2(0.1f, 1f));
					// The yaw is shifted by half a turn: 90 becomes 270, giving an offset of 0.81
					// at scrollSpeed 0.003, and 270 becomes 90, giving 0.27. A yaw of exactly 0 or
					// 180 stays unchanged.
					if (stupne < 360f && stupne > 180f)
					{
						stupne = stupne - 180f;
					}
					else if (stupne < 180f && stupne > 0f)
					{
						stupne = stupne + 180f;
					}
					offset = stupne * scrollSpeed;
					GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(offset, 0f));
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

		public float offset;

		public Vector3 rotation;

		public float prevOffset;

		public float stupne;

		public Camera cockpitCam;

		public float camAngle;

		public float scrollSpeed = 0.003f;
	}
}
