/*
 * Turns a rudder surface about its local Y axis to 15 or -15 degrees while the left or right
 * tail-rotor pedal is held, and otherwise eases it back to its starting angle.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Ailerons_rudder : MonoBehaviour
	{

		public float valX;
		private float rychlost;
		private float default_rot;
		public float heli_rot;
		
		public float senX = 50f;
		public float smoothTime = 0.1F;
	
		public void Start()
		{
			default_rot = transform.localEulerAngles.y;
		}
	
	
		public void Update()
		{
			// The left pedal is checked first, so holding both pedals gives 15 degrees.
			if(GUI_tail_rotor_negative.touched == true)
			{
				Vector3 v3 = transform.localEulerAngles;
				// LerpAngle takes the shorter way around, so going from 350 to 15 passes through 0
				// instead of turning back through 180.
				v3.y = Mathf.LerpAngle(transform.localEulerAngles.y, 15, smoothTime);
				transform.localEulerAngles = v3;
			}
			else if(GUI_tail_rotor.touched == true)
			{
				Vector3 v3 = transform.localEulerAngles;
				v3.y = Mathf.LerpAngle(transform.localEulerAngles.y, -15, smoothTime);
				transform.localEulerAngles = v3;
			}
			else
			{
				Vector3 v3 = transform.localEulerAngles;
				v3.y = Mathf.LerpAngle(transform.localEulerAngles.y, default_rot, Time.deltaTime*2f);
				transform.localEulerAngles = v3;
			}
		}
	}
}
