using UnityEngine;

public class tail_rot_angle : MonoBehaviour {

	// Use this for initialization
	public void Start () {

	}
	
	// Update is called once per frame
	public void Update () {
	
		Vector3 rot_axis = transform.eulerAngles; 
		
		// A tilt of 10 degrees about z, set again every frame.
		rot_axis.z = 10;
		
		transform.eulerAngles = rot_axis; 
		
	}
}
