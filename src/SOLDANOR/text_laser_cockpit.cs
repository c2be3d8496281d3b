/*
 * Each frame writes Homing_artillery.cas to one decimal into this object's TextMesh; for example,
 * 2.96 shows as 3.0.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class text_laser_cockpit : MonoBehaviour
	{
		private void Start()
		{
			Text = gameObject.GetComponent<TextMesh>();
		}

		
		private void Update()
		{
			laserTime = Homing_artillery.cas.ToString("F1");
			Text.text = laserTime;
		}

		
		public TextMesh Text;

		
		public static string laserTime;
	}
}
