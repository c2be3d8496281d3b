using UnityEngine;

// PaveHawk's main rotor blades at an angle

public class PaveHawk_main_rotorAngle : MonoBehaviour {

// Variable for adjusting the rotation speed
public float smoothTime = 0.1f;

// Update is called once per frame
void Update () 
{
	// Storing the blades' rotation coordinates in a variable
  Vector3 angles = transform.localEulerAngles;
  
	// The roation angle is adjusted by the value of 15 along the "Z" axes using a LERP function 
		angles.z = Mathf.LerpAngle (transform.localEulerAngles.z, 15, smoothTime);
		
	// Assigning and adjusting the main rotor angle to the transform component of the blades
  transform.localEulerAngles = angles;
}
}
