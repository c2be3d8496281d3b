/*
 * Each frame writes apache_rockets.bullet_amount as the rocket count into the TextMesh that Start
 * fetches from this object.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class text_rockets_cockpit : MonoBehaviour
	{
		private void Start()
		{
			Text = gameObject.GetComponent<TextMesh>();
		}

		
		private void Update()
		{
			rocketCount = "ROCK: " + apache_rockets.bullet_amount;
			Text.text = rocketCount;
		}

		
		public TextMesh Text;

		
		public static string rocketCount;
	}
}
