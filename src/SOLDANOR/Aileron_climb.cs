using UnityEngine;

namespace SOLDANOR {
public class Aileron_climb : MonoBehaviour {

	
	public float smoothTime = 0.1f;

	public float valZ;
	public float senZ = 20f;

	public float valX;
	public float senX = 50f;

	float rychlost;

	float default_rot;
	public float heli_rot;



	// Use this for initialization
	public void Start () {

		default_rot = transform.localEulerAngles.z;
	
	} //start

	// Update is called once per frame
	public void Update () {
	


			valX = (helicopter_script.accelerator.y * senX);
			Vector3 newRotat = transform.localEulerAngles;
			// Each frame closes smoothTime (10%) of the gap to the target, wrapping at 360. Input
			// y 0.5 gives a 25 degree target.
			newRotat.z = Mathf.LerpAngle(transform.localEulerAngles.z, valX, smoothTime);
			transform.localEulerAngles = newRotat;


	} //update
} // class
} //namespace
