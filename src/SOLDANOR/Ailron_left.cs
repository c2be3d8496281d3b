/*
 * Tilts the left aileron about local Z from the shared accelerator X input: directly in plane
 * mode, with a 25 degree offset in the 0.3 to 0.4 rotor-angle band, and easing to heli_rot
 * otherwise.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Ailron_left : MonoBehaviour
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
				// The input is not negated here, while the right aileron negates it, so the two
				// surfaces deflect in opposite directions: accelerator.x 0.5 gives 10 here and -10
				// on the right.
				valZ = helicopter_script.accelerator.x * senZ;
				Vector3 v3 = transform.localEulerAngles;
				v3.z = Mathf.LerpAngle(transform.localEulerAngles.z, valZ, smoothTime);
				transform.localEulerAngles = v3;
			}
			else if(Rotor_angle.angle_value > 0.3f && Rotor_angle.angle_value < 0.4f)
			{
				valZ = helicopter_script.accelerator.x * senZ;
					
				Vector3 v3 = transform.localEulerAngles;
				// With accelerator.x 0.5 and senZ 20 the target is 10 + 25 = 35 degrees.
				v3.z = Mathf.LerpAngle(transform.localEulerAngles.z, valZ+25, smoothTime);
				transform.localEulerAngles = v3;
			}
			else
			{
				Vector3 v3 = transform.localEulerAngles;
				// Time.deltaTime*2 closes about 2·dt of the gap per frame, roughly 3% at 60 fps.
				v3.z = Mathf.LerpAngle(transform.localEulerAngles.z, heli_rot, Time.deltaTime*2f);
				transform.localEulerAngles = v3;
			}
		}
	}
}
