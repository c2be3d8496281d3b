using UnityEngine;

namespace SOLDANOR {
public class AI_move : MonoBehaviour {

	public Transform waypoint;

	public static bool atWaypoint;

	public float speed = 2.0f;

	// Use this for initialization
	public void Awake () {

		atWaypoint = false;

	} // awake
	
	// Update is called once per frame
	public void Update () {


	
		Vector3 offset = waypoint.position;

		Vector3 dir = offset - transform.position;

		Vector3 velocity = GetComponent<Rigidbody>().velocity;

		// Within 1 unit the object counts as arrived and stops. atWaypoint is static, so every
		// AI_move shares it.
		if(dir.magnitude < 1) {

			atWaypoint = true;

			velocity = Vector3.zero;

		}
		else {

			velocity = dir.normalized * speed;
		}

		GetComponent<Rigidbody>().velocity = velocity;




	
	} //update
} // class
} //namespace
