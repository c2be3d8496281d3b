/*
 * Makes this object's roll and renderer follow the object named _HUD_line, which Awake finds once;
 * posX and posZ keep this object's x and z position from Awake.
 */
using UnityEngine;

public class Horizont_line : MonoBehaviour
{
	public void Awake()
	{
		posX = transform.position.x;
		posZ = transform.position.z;
		hudLine = GameObject.Find("_HUD_line");
	}

	public void Update()
	{
		// Copies the _HUD_line's roll; it is skipped at exactly zero.
		if (hudLine.transform.eulerAngles.z != 0f)
		{
			Vector3 eulerAngles = transform.eulerAngles;
			eulerAngles.z = hudLine.transform.eulerAngles.z;
			transform.eulerAngles = eulerAngles;
		}
		// Visibility follows the found object's active flag every frame.
		if (hudLine.active)
		{
			GetComponent<Renderer>().enabled = true;
		}
		else
		{
			GetComponent<Renderer>().enabled = false;
		}
	}

	private GameObject hudLine;

	public float posX;

	public float posZ;
}
