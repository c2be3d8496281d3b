/*
 * Tilts the rotor's local X and Z angles toward targets scaled from helicopter_script.accelerator,
 * easing a little closer each frame, but only while rotor_Velocity is above 0.15.
 */
using UnityEngine;

namespace SOLDANOR {
	public class Main_Rotor_cyclic : MonoBehaviour {
		public float valZ;
		public float valX;
		public float senZ=20;
		public float senX=50;
		public float smoothTime = 0.1F;
		private float rychlost;

		private float default_rot;

		public float heli_rot;

		// Use this for initialization
		public void Start () {
			default_rot = transform.localEulerAngles.z;
		}
		
		// Update is called once per frame
		public void Update () {
			
			// Example: an accelerator of (1, 1) gives valZ = 1*20/4 = 5 and valX = 1*50/3 ≈ 16.7
			// degrees.
			valZ = helicopter_script.accelerator.x * senZ/4;
			valX = helicopter_script.accelerator.y * senX/3;

			
			if(helicopter_script.rotor_Velocity >  0.15f){
				Vector3 angles = transform.localEulerAngles;
				
				// LerpAngle with smoothTime 0.1 covers a tenth of the remaining angle per frame,
				// taking the short way across 0/360.
				angles.x = Mathf.LerpAngle (transform.localEulerAngles.x, valX, smoothTime);
				angles.z = Mathf.LerpAngle (transform.localEulerAngles.z, -valZ, smoothTime);
				
				transform.localEulerAngles = angles;
			}
		}
	}
}
