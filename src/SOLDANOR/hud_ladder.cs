/*
 * Scrolls a pitch ladder texture vertically by this object's clamped pitch and tints it from
 * HUD_color.hudColor while in the cockpit before a crash. Update repeats ClampAngle's steps
 * inline, with limits of -50 and 40 degrees.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class hud_ladder : MonoBehaviour
	{
		public void Awake()
		{
			helicopter_script.crashedHelicopter = false;
			GetComponent<Renderer>().enabled = true;
		}

		/// <summary>
		/// Angles within 90 degrees of zero move to the signed range before clamping and then
		/// return to 0–360. With limits -50 and 40, an angle of 300 becomes -60, clamps to -50 and
		/// returns as 310. An angle of 180 is clamped without shifting, to 40.
		/// </summary>
		public float ClampAngle(float angle, float min, float max)
		{
			if ((angle < 90f) || (angle > 270f))
			{
				if (angle > 180f)
				{
					angle -= 360f;
				}
				if (max > 180f)
				{
					max -= 360f;
				}
				if (min > 180f)
				{
					min -= 360f;
				}
			}
			angle = Mathf.Clamp(angle, min, max);
			if (angle < 0f)
			{
				angle += 360f;
			}
			return angle;
		}

		public void Update()
		{
			stupne.x = transform.eulerAngles.x;
			float max = 40f;
			float min = -50f;
			if ((stupne.x < 90f) || (stupne.x > 270f))
			{
				if (stupne.x > 180f)
				{
					stupne.x -= 360f;
				}
				if (max > 180f)
				{
					max -= 360f;
				}
				if (min > 180f)
				{
					min -= 360f;
				}
			}
			stupne.x = Mathf.Clamp(stupne.x, min, max);
			if (stupne.x < 0f)
			{
				stupne.x += 360f;
			}

			if (Flir_script.inCockpit)
			{
				if (!helicopter_script.crashedHelicopter)
				{
					GetComponent<Renderer>().enabled = true;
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
					GetComponent<Renderer>().material.SetTextureScale("_MainTex", new Vector2(1f, 0.2f));
					// With scrollSpeed 1, a pitch of 20 gives 20.8. Only a pitch of 0.2 or less
					// yields 1 or less and gets replaced, so a pitch of 0 gives 2.599. prevOffset
					// keeps the value from before that replacement.
					offset = 0.8f + stupne.x * scrollSpeed;
					prevOffset = offset;
					if (offset <= 1f)
					{
						offset = 2.599f + stupne.x * scrollSpeed;
					}
					GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(0f, -offset));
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

		public float rotation;

		public Quaternion stupne;

		public Vector3 rotace;

		public float prevOffset;

		public float scrollSpeed = 1f;
	}
}
