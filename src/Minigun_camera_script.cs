/*
 * Keeps the object this script sits on placed on the helicopter. origPosition is moved onto the
 * helicopter, then this transform is set to the helicopter's position, once in Awake and again
 * every frame in Update.
 */
using UnityEngine;

public class Minigun_camera_script : MonoBehaviour {
	public float speed = 0.5f;
	public GameObject origPosition;
	public GameObject helicopter;
	public Transform end;
	public static bool gunFired;
	private bool uh60;

	// Use this for initialization
	public void Awake () {
		if(PlayerPrefs.GetString("vehicle") == "uh60" ){
			uh60=true;
		}
		origPosition.transform.position = helicopter.transform.position;
		// origPosition was just moved onto the helicopter, so both ends of the Lerp are the same
		// point and the result is the helicopter position for any speed or frame time.
		gameObject.transform.position = Vector3.Lerp(helicopter.transform.position, origPosition.transform.position, Time.deltaTime * speed);
		
		Vector3 pojem=transform.position;
		pojem.y = helicopter.transform.position.y;
		pojem.x = helicopter.transform.position.x;
		pojem.z = helicopter.transform.position.z;
		transform.position = pojem;
	}

	// Update is called once per frame
	public void Update () {
		origPosition.transform.position = helicopter.transform.position;
		gameObject.transform.position = Vector3.Lerp(helicopter.transform.position, origPosition.transform.position, Time.deltaTime * speed);
		
		Vector3 pojem=transform.position;
		pojem.y = helicopter.transform.position.y;
		pojem.x = helicopter.transform.position.x;
		pojem.z = helicopter.transform.position.z;
		transform.position = pojem;
	}
}
