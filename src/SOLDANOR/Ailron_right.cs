/*
 * Tilts the right aileron about local Z from negated accelerator X input: directly in plane mode,
 * with a 25 degree offset in the 0.3 to 0.4 rotor-angle band, and easing to heli_rot otherwise.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Ailron_right : MonoBehaviour
	{
	
		public float valZ;
		public float valX;
	
		private float rychlost;
		private float default_rot;
		
		public float senZ = 20f;
		public float senX = 15f;
		public float smoothTime = 0.1F;
		public float heli_rot = 40f;
	
		public void Start()
		{
			default_rot = transform.localEulerAngles.z;
		}
	
	
		public void Update()
		{
			if(helicopter_script.v22_plane_mode)
			{
				// Negation mirrors the left aileron: accelerator.x -0.5 with senZ 20 gives a
				// target of 10 degrees.
				valZ = -helicopter_script.accelerator.x * senZ;
				Vector3 v3 = transform.localEulerAngles;
				v3.z = Mathf.LerpAngle(transform.localEulerAngles.z, valZ, smoothTime);
				transform.localEulerAngles = v3;
			}
			else if(Rotor_angle.angle_value > 0.3f && Rotor_angle.angle_value < 0.4f)
			{
				valZ = -helicopter_script.accelerator.x * senZ;
					
				Vector3 v3 = transform.localEulerAngles;
				// Both band limits are exclusive, so angle_value of exactly 0.3 or 0.4 falls to
				// the easing branch; accelerator.x 0.5 here targets -10 + 25 = 15.
				v3.z = Mathf.LerpAngle(transform.localEulerAngles.z, valZ+25, smoothTime);
				transform.localEulerAngles = v3;
			}
			else
			{
				Vector3 v3 = transform.localEulerAngles;
				// This is the fallback whenever the helicopter is neither in plane mode nor inside
				// the rotor-angle band.
				v3.z = Mathf.LerpAngle(transform.localEulerAngles.z, heli_rot, Time.deltaTime*2f);
				transform.localEulerAngles = v3;
			}
			
		}
	}
}
