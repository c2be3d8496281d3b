/*
 * Turns a two-axis input vector into yaw and pitch for this object's local rotation, measured from
 * the rotation it had at Start. SetInput stores scaled stick values, and each Update adds them to
 * running angles, clamps them and rebuilds the rotation. The last input keeps turning the object
 * every frame until SetInput is called again with zero.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Look")]
public class MouseLookiPhone : MonoBehaviour {

public enum RotationAxes { MouseXAndY, MouseX, MouseY }
	public RotationAxes axes = RotationAxes.MouseXAndY;
	public float sensitivityX = 15F;
	public float sensitivityY = 15F;

	public float minimumX = -360F;
	public float maximumX = 360F;

	public float minimumY = -60F;
	public float maximumY = 60F;

	float rotationX = 0F;
	float rotationY = 0F;
	
	float inputX = 0f;
	float inputY = 0f;

	Quaternion originalRotation;
	
	void Update ()
	{
		if (axes == RotationAxes.MouseXAndY)
		{
			// With the default sensitivity of 15 and a full stick (x = 1, stored as 0.1), yaw
			// grows by 1.5 degrees per frame.
			rotationX += inputX * sensitivityX;
			rotationY += inputY * sensitivityY;

			rotationX = ClampAngle (rotationX, minimumX, maximumX);
			rotationY = ClampAngle (rotationY, minimumY, maximumY);

			Quaternion xQuaternion = Quaternion.AngleAxis (rotationX, Vector3.up);
			Quaternion yQuaternion = Quaternion.AngleAxis (rotationY, Vector3.left);

			transform.localRotation = originalRotation * xQuaternion * yQuaternion;
		}
		else if (axes == RotationAxes.MouseX)
		{
			rotationX += inputX * sensitivityX;

			rotationX = ClampAngle (rotationX, minimumX, maximumX);

			Quaternion xQuaternion = Quaternion.AngleAxis (rotationX, Vector3.up);
			transform.localRotation = originalRotation * xQuaternion;
		}
		else
		{
			rotationY += inputY * sensitivityY;

			rotationY = ClampAngle (rotationY, minimumY, maximumY);
			
			Quaternion yQuaternion = Quaternion.AngleAxis (rotationY, Vector3.left);
			transform.localRotation = originalRotation * yQuaternion;
		}
	}

	void Start ()
	{
		// Freezing physics rotation keeps a Rigidbody from fighting the rotation set in Update.
		if (GetComponent<Rigidbody>())
			GetComponent<Rigidbody>().freezeRotation = true;
		originalRotation = transform.localRotation;
	}

	public static float ClampAngle (float angle, float min, float max)
	{
		// Wraps only once and then clamps: -370 becomes -10, which lies inside the default pitch
		// range of -60 to 60.
		if (angle < -360F) angle += 360F;
		if (angle > 360F) angle -= 360F;

		return Mathf.Clamp (angle, min, max);
	}
	
	public void SetInput (Vector2 rightStickInput)
	{
		inputX = rightStickInput.x * 0.1f;
		inputY = rightStickInput.y * 0.1f;
	}
}
