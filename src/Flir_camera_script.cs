/*
 * Keeps the FLIR camera object on the helicopter's position, set 0.05 units above the helicopter's
 * height, once on wake and again every frame.
 */
using UnityEngine;

public class Flir_camera_script : MonoBehaviour {

	public GameObject origPosition;
	public GameObject helicopter;
	public Transform end;
	public float speed = 0.5f;
	public static bool gunFired;

	
	public void Awake () {
		origPosition.transform.position = helicopter.transform.position;
		// origPosition was just moved onto the helicopter, so both Lerp ends are equal and the
		// result is the helicopter position whatever speed or deltaTime are.
		gameObject.transform.position = Vector3.Lerp (helicopter.transform.position, origPosition.transform.position, Time.deltaTime * speed);
		
		var pos = transform.position;
		pos.y = helicopter.transform.position.y + 0.05f;
		transform.position = pos;
	}

	public void Update () {
		origPosition.transform.position = helicopter.transform.position;
		gameObject.transform.position = Vector3.Lerp( helicopter.transform.position, origPosition.transform.position, Time.deltaTime * speed);

		var pos = transform.position;
		pos.y = helicopter.transform.position.y + 0.05f;
		transform.position = pos;
	}
}
