using UnityEngine;

// PaveHawk's tail rotor blades at an angle

public class PaveHawk_tail_rotorAngle : MonoBehaviour {
	
// Variable for adjusting the rotation speed
public float smoothTime = 0.1f;
// Update is called once per frame

void Update () 
{

Vector3 angles = transform.localEulerAngles;
// LerpAngle eases toward 15 degrees each frame and takes the short way round at 0/360; with 0.1,
// one tenth of the remaining gap closes per frame, so speed depends on frame rate.
angles.z= Mathf.LerpAngle (transform.localEulerAngles.z, 15, smoothTime);
transform.localEulerAngles = angles; 

}
}
