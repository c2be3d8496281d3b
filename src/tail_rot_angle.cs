using UnityEngine;

public class tail_rot_angle : MonoBehaviour {

	// Use this for initialization
	public void Start () {

	}
	
	// Update is called once per frame
	public void Update () {
	
		Quaternion rot_axis = transform.rotation; 
		
		// This writes a raw quaternion component, not an angle in degrees; the rotation is set
		// again every frame.
		rot_axis.z = 10;
		
		transform.rotation = rot_axis; 
		
	}
}
