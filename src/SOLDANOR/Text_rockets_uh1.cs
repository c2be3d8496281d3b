using UnityEngine;

namespace SOLDANOR
{
	/// <summary>
	/// Rocket readout for a TextMesh that is scaled for a few fixed screen widths and hidden after
	/// a crash.
	/// </summary>
	public class Text_rockets_uh1 : MonoBehaviour
	{
		public void Start()
		{
			// Only exact widths match; other resolutions keep the size set in the scene.
			if (Screen.width == 1920)
			{
				base.GetComponent<TextMesh>().characterSize *= 1.49f;
				return;
			}
			// At this width the text is also moved by x+1, y+2.1 in world units.
			if (Screen.width == 2436)
			{
				base.GetComponent<TextMesh>().characterSize *= 1.49f;
				Vector3 zero = base.transform.position;
				zero.x += 1f;
				zero.y += 2.1f;
				base.transform.position = zero;
				return;
			}
			if (Screen.width == 1334)
			{
				base.GetComponent<TextMesh>().characterSize *= 1.39f;
				return;
			}
		}

		
		public void Update()
		{
			if (!helicopter_script.crashedHelicopter)
			{
				base.GetComponent<Renderer>().enabled = true;
				// Alpha 2 lies above the 0–1 colour range.
				base.GetComponent<Renderer>().material.color = new Color(0f, 1f, 0f, 2f);
				Text_rockets_uh1.gunCount = "Rockets: " + apache_rockets.bullet_amount;
				this.Text.text = Text_rockets_uh1.gunCount;
				return;
			}
			base.GetComponent<Renderer>().enabled = false;
		}

		
		public TextMesh Text;

		
		public static string gunCount;
	}
}
