/*
 * Turns this object by touch drags while Flir_script reports cockpit or FLIR view and the game
 * isn't paused. Drags in the central screen region add up into x (yaw) and y (pitch) offsets,
 * which are clamped and applied on top of the local rotation taken in Start. The statics rotationX
 * and rotationY start from helicopter_script values in Awake and are lowered by the offsets, but
 * this class turns nothing with them. A double tap in the same region sets vycentrovat, which
 * zeroes the offsets and restores the start rotation on the next frame. calibrateFlir runs
 * Calibrate once.
 */
using UnityEngine;

namespace SOLDANOR;

public class Cockpit_Look : MonoBehaviour
{
	public float sensitivityX = 55f;

	public float sensitivityY = 55f;

	public float minimumX = -360f;

	public float maximumX = 360f;

	public float minimumY = -60f;

	public float maximumY = 60f;

	public Vector3 restPosition = new Vector3(0f, 0f, -1f);

	private float default_sensX;

	private float default_sensY;

	public static float rotationX = 0f;

	public static float rotationY = 0f;

	private Quaternion originalRotation;

	public float x;

	public float y;

	public float z;

	/// <summary>
	/// A one-shot recenter request, set by the double tap below or by any other writer of this
	/// static. The next Update consumes it in any view.
	/// </summary>
	public static bool vycentrovat;

	public Vector3 myCamPos;

	public Quaternion calibrationRotation;

	public static bool calibrateFlir;

	public static bool moving;

	/// <summary>
	/// ButtonCount counts presses inside the 0.5 s window that ButtonCooler times.
	/// </summary>
	public int ButtonCount;

	public float ButtonCooler = 0.5f;

	public void Awake()
	{
		rotationX = helicopter_script.xHeli;
		rotationY = helicopter_script.yHeli;
		// A screen exactly 1024 pixels wide gets sensitivity 7. Every other width gets 3.5.
		if (Screen.width == 1024)
		{
			sensitivityX = 7f;
			sensitivityY = 7f;
			default_sensX = sensitivityX;
			default_sensY = sensitivityY;
		}
		else
		{
			sensitivityX = 3.5f;
			sensitivityY = 3.5f;
			default_sensX = sensitivityX;
			default_sensY = sensitivityY;
		}
	}

	public void Update()
	{
		if (vycentrovat)
		{
			x = 0f;
			y = 0f;
			transform.localRotation = originalRotation;
			vycentrovat = false;
		}
		if (Flir_script.inCockpit || Flir_script.inFlir)
		{
			if (!Pause_script.pauseValue)
			{
				if (calibrateFlir)
				{
					Calibrate();
					calibrateFlir = false;
				}
				foreach (Touch touch in Input.touches)
				{
					// With three or more touches every pass is skipped, so the rotation is left as
					// it is.
					if (Input.touchCount <= 0 || Input.touchCount >= 3)
					{
						continue;
					}
					// With two fingers, the second one drives the look (and takes the region
					// test); the look is applied once a frame, whatever the number of touches.
					if (Input.touchCount > 1 && Input.GetTouch(1).phase == TouchPhase.Moved)
					{
						// The region leaves out the left and right fifths and the bottom fifth. At
						// 1920x1080, x must lie between 384 and 1536 and y must be above 216.
						if (Input.GetTouch(1).position.x > Screen.width / 5 && Input.GetTouch(1).position.x < Screen.width - Screen.width / 5 && Input.GetTouch(1).position.y > Screen.height / 5)
						{
							// Pixel drag is scaled by a tenth into degrees: a 50-pixel move adds 5
							// degrees to the running offset.
							x += Input.GetTouch(1).deltaPosition.x / 10f;
							y += Input.GetTouch(1).deltaPosition.y / 10f;
							y = ClampAngle(y, minimumY, maximumY);
							x = ClampAngle(x, minimumX, maximumX);
							// The whole running offset, not this frame's delta, is taken off on
							// every pass. At sensitivity 7, x = 14 lowers rotationX by 2.
							rotationX -= x / sensitivityY;
							rotationY -= y / sensitivityX;
							rotationX = ClampAngle(rotationX, minimumX, maximumX);
							rotationY = ClampAngle(rotationY, minimumY, maximumY);
							moving = true;
						}
						else
						{
							moving = false;
						}
					}
					else if (touch.position.x > Screen.width / 5 && touch.position.x < Screen.width - Screen.width / 5 && touch.position.y > Screen.height / 5)
					{
						x += Input.GetTouch(0).deltaPosition.x / 10f;
						y += Input.GetTouch(0).deltaPosition.y / 10f;
						y = ClampAngle(y, minimumY, maximumY);
						x = ClampAngle(x, minimumX, maximumX);
						rotationX -= x / sensitivityY;
						rotationY -= y / sensitivityX;
						rotationX = ClampAngle(rotationX, minimumX, maximumX);
						rotationY = ClampAngle(rotationY, minimumY, maximumY);
						moving = true;
					}
					else
					{
						moving = false;
					}
					Quaternion xQuaternion = Quaternion.AngleAxis(x, Vector3.up);
					Quaternion yQuaternion = Quaternion.AngleAxis(y, Vector3.left);
					transform.localRotation = originalRotation * xQuaternion * yQuaternion;
					break;
				}
			}
		}
		if (Input.GetMouseButtonDown(0) && Input.mousePosition.x > Screen.width / 5 && Input.mousePosition.x < Screen.width - Screen.width / 5 && Input.mousePosition.y > Screen.height / 5)
		{
			// First press: cooler 0.5, count 1. A second press within 0.5 s finds count 1 and sets
			// vycentrovat. The count stays 1 until the cooler runs out, so further quick presses
			// also recenter.
			if (ButtonCooler > 0f && ButtonCount == 1)
			{
				vycentrovat = true;
			}
			else
			{
				ButtonCooler = 0.5f;
				ButtonCount++;
			}
		}
		if (ButtonCooler > 0f)
		{
			// The cooler counts down in scaled time, so it stands still while timeScale is 0.
			ButtonCooler -= 1f * Time.deltaTime;
		}
		else
		{
			ButtonCount = 0;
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
	/// Wraps by at most one turn, then clamps. -400 becomes -40. With limits -60 and 60, a value of
	/// 100 becomes 60.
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
		// Restores the position recorded in Start and zeroes the shared statics. x, y and the
		// rotation are left alone.
		transform.position = myCamPos;
		rotationX = 0f;
		rotationY = 0f;
	}
}
