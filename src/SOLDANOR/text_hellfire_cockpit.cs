/*
 * Each frame writes Create_missile.helfire_number into this object's TextMesh, fetched in Start,
 * with no pause or crash check.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class text_hellfire_cockpit : MonoBehaviour
	{
		private void Start()
		{
			Text = gameObject.GetComponent<TextMesh>();
		}

		
		private void Update()
		{
			hellCount = "HELL: " + Create_missile.helfire_number;
			Text.text = hellCount;
		}

		
		public TextMesh Text;

		
		public static string hellCount;
	}
}
