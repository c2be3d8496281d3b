/*
 * Each frame, pins this gun spawn point to a fixed world offset from the helicopter and copies the
 * FLIR camera's rotation onto it.
 */
using UnityEngine;

public class Apache_spawnPoint_rotation_gun : MonoBehaviour {
	private GameObject FlirCam;
    public static bool gunFired;
	public GameObject origPosition;
	public GameObject helicopter;
	public Transform end;
	public float speed = 0.5f;

	public void Start()
	{
		FlirCam = GameObject.Find("Flir_camera");
	}

	public void Awake()
	{
		// origPosition is moved onto the helicopter first, so the Lerp between two equal points
		// returns the helicopter position for any Time.deltaTime.
		origPosition.transform.position = helicopter.transform.position;
		gameObject.transform.position = Vector3.Lerp(helicopter.transform.position, origPosition.transform.position, Time.deltaTime * speed);
		Vector3 v3 = transform.position;
		// The offsets are in world axes, not the helicopter's local axes: a helicopter at (10, 50,
		// 0) puts this point at (15.05, 47.95, 0).
		v3.y = helicopter.transform.position.y - 2.05f;
		v3.x = helicopter.transform.position.x + 5.05f;
		transform.position = v3;
	}

	public void Update () 
	{
		origPosition.transform.position = helicopter.transform.position;
		gameObject.transform.position = Vector3.Lerp(helicopter.transform.position, origPosition.transform.position, Time.deltaTime * speed);
		Vector3 v3 = transform.position;
		v3.y = helicopter.transform.position.y - 2.05f;
		v3.x = helicopter.transform.position.x + 5.05f;
		transform.position = v3;

		// FlirCam is only looked up in Start, so Update needs an object named Flir_camera to be
		// active in the scene when Start runs.
		transform.rotation = FlirCam.transform.rotation;
	}
}
