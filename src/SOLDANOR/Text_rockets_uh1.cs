/*
 * At start, scales a world-space TextMesh for three exact screen widths; then each frame shows the
 * apache_rockets count in green unless the helicopter has crashed, which hides the renderer.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Text_rockets_uh1 : MonoBehaviour
	{
		public void Start()
		{
			// Widths are matched exactly, so any other width keeps the prefab's size and position.
			if (Screen.width == 1920)
			{
				GetComponent<TextMesh>().characterSize *= 1.49f;
				return;
			}
			if (Screen.width == 2436)
			{
				GetComponent<TextMesh>().characterSize *= 1.49f;
				Vector3 position = transform.position;
				position.x += 1f;
				position.y += 2.1f;
				transform.position = position;
				return;
			}
			if (Screen.width == 1334)
			{
				GetComponent<TextMesh>().characterSize *= 1.39f;
				return;
			}
		}

		
		public void Update()
		{
			if (!helicopter_script.crashedHelicopter)
			{
				GetComponent<Renderer>().enabled = true;
				GetComponent<Renderer>().material.color = new Color(0f, 1f, 0f, 2f);
				rocketCount = "Rockets: " + apache_rockets.bullet_amount;
				Text.text = rocketCount;
				return;
			}
			GetComponent<Renderer>().enabled = false;
		}

		
		public TextMesh Text;

		
		public static string rocketCount;
	}
}
