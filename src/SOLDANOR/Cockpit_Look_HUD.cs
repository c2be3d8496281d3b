/*
 * Turns this object by a single moving touch while Flir_script.inCockpit holds and the game isn't
 * paused. It uses the same offset math as Cockpit_Look but with its own statics and a fixed
 * sensitivity of 5.5. vycentrovat zeroes the offsets in any view without touching the rotation.
 * doKokpitu also restores the rotation taken in Start, but only in cockpit view.
 */
using UnityEngine;

namespace SOLDANOR;

[AddComponentMenu("Camera-Control/Mouse Look")]
public class Cockpit_Look_HUD : MonoBehaviour
{
	public float sensitivityX = 55f;

	public float sensitivityY = 55f;

	public float minimumX = -360f;

	public float maximumX = 360f;

	public float minimumY = -60f;

	public float maximumY = 60f;

	public Vector3 restPosition = new Vector3(0f, 0f, -1f);

	public static float rotationX = 0f;

	public static float rotationY = 0f;

	private Quaternion originalRotation;

	public float x;

	public float y;

	public float z;

	public static bool vycentrovat;

	public Vector3 myCamPos;

	public Quaternion calibrationRotation;

	public static bool calibrateFlir;

	/// <summary>
	/// Stays pending while inCockpit is false, and is consumed on the first cockpit frame.
	/// </summary>
	public static bool doKokpitu;

	public void Awake()
	{
		rotationX = helicopter_script.xHeli;
		rotationY = helicopter_script.yHeli;
	}

	public void Update()
	{
		// Reset every frame, so values set in the inspector have no effect.
		sensitivityX = 5.5f;
		sensitivityY = 5.5f;
		if (vycentrovat)
		{
			x = 0f;
			y = 0f;
			vycentrovat = false;
		}
		if (!Flir_script.inCockpit)
		{
			return;
		}
		if (doKokpitu)
		{
			x = 0f;
			y = 0f;
			transform.localRotation = originalRotation;
			doKokpitu = false;
		}
		if (Pause_script.pauseValue)
		{
			return;
		}
		if (calibrateFlir)
		{
			Calibrate();
			calibrateFlir = false;
		}
		foreach (Touch touch in Input.touches)
		{
			// Needs exactly one touch, in the Moved phase. The region test below only limits the
			// build-up of the offsets; the rotation is applied either way.
			if (Input.touchCount > 0 && Input.touchCount < 2 && Input.GetTouch(0).phase == TouchPhase.Moved)
			{
				if (touch.position.x > Screen.width / 5 && touch.position.x < Screen.width - Screen.width / 5 && touch.position.y > Screen.height / 5)
				{
					x += Input.GetTouch(0).deltaPosition.x / 10f;
					y += Input.GetTouch(0).deltaPosition.y / 10f;
					y = ClampAngle(y, minimumY, maximumY);
					x = ClampAngle(x, minimumX, maximumX);
					// At 5.5, x = 11 lowers rotationX by 2.
					rotationX -= x / sensitivityY;
					rotationY -= y / sensitivityX;
					rotationX = ClampAngle(rotationX, minimumX, maximumX);
					rotationY = ClampAngle(rotationY, minimumY, maximumY);
				}
				// For a touch outside the region, the current offsets are applied again unchanged.
				Quaternion xQuaternion = Quaternion.AngleAxis(x, Vector3.up);
				Quaternion yQuaternion = Quaternion.AngleAxis(y, Vector3.left);
				transform.localRotation = originalRotation * xQuaternion * yQuaternion;
			}
		}
	}

	public void Start()
	{
		myCamPos = transform.position;
		if (GetComponent<Rigidbody>() != null)
		{
			GetComponent<Rigidbody>().freezeRotation = true;
		}
		originalRotation = transform.localRotation;
	}

	/// <summary>
	/// The same wrap-then-clamp as Cockpit_Look.ClampAngle.
	/// </summary>
	public static float ClampAngle(float angle, float min, float max)
	{
		if (angle < -360f)
		{
			angle += 360f;
		}
		if (angle > 360f)
		{
			angle -= 360f;
		}
		return Mathf.Clamp(angle, min, max);
	}

	public void Calibrate()
	{
		transform.position = myCamPos;
		rotationX = 0f;
		rotationY = 0f;
	}
}
