/*
 * Drives a right flap's local Z rotation from shared flight state: it eases back to its authored
 * angle in plane mode, follows negated sideways accelerator input in a narrow rotor-angle band,
 * and otherwise eases to heli_rot.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Aileron_flaps_Right : MonoBehaviour
	{
	
		private float rychlost;
		private float default_rot;
		public float valZ;
		public float smoothTime = 0.1F;
		public float senZ = 20f;
		public float heli_rot = 40f;
	
	
		public void Start()
		{
			// The authored angle is read before the snap to heli_rot, so plane mode returns the
			// surface to its scene pose.
			default_rot = transform.localEulerAngles.z;
			Vector3 v3 = transform.localEulerAngles;
			v3.z = heli_rot;
			transform.localEulerAngles = v3;
		}
	
	
		public void Update()
		{
			if(helicopter_script.v22_plane_mode)
			{
				//STATIC POSITION WHILE IN PLANE MODE
				Vector3 v3 = transform.localEulerAngles;
				v3.z = Mathf.LerpAngle(transform.localEulerAngles.z, default_rot, Time.deltaTime*2f);
				transform.localEulerAngles = v3;
			}
			else if(Rotor_angle.angle_value > 0.3f && Rotor_angle.angle_value < 0.4f)
			{
				// With accelerator.x 0.5 and senZ 20, valZ is -10 and the target is 15 degrees.
				valZ = -helicopter_script.accelerator.x * senZ;
					
				Vector3 v3 = transform.localEulerAngles;
				// smoothTime is a fixed fraction per frame, closing 10% of the gap by default, and
				// is not scaled by Time.deltaTime.
				v3.z = Mathf.LerpAngle(transform.localEulerAngles.z, valZ+25, smoothTime);
				transform.localEulerAngles = v3;
			}
			else
			{
				Vector3 v3 = transform.localEulerAngles;
				v3.z = Mathf.LerpAngle(transform.localEulerAngles.z, heli_rot, Time.deltaTime*2f);
				transform.localEulerAngles = v3;
			}
		}
	}
}
