/*
 * Each frame writes apache_gun.bullet_amount as the gun count into this object's TextMesh, which
 * Start fetches and stores in Text.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class text_gun_cockpit : MonoBehaviour
	{
		private void Start()
		{
			Text = gameObject.GetComponent<TextMesh>();
		}

		
		private void Update()
		{
			gunCount = "GUN: " + apache_gun.bullet_amount;
			Text.text = gunCount;
		}

		
		public TextMesh Text;

		
		public static string gunCount;
	}
}
