using UnityEngine;

public class tail_rotor_pivot : MonoBehaviour {


	public Transform targetPos;
	public static Vector3 relativePos ;
	
	// Update is called once per frame
	public void Update () {
		
		relativePos = targetPos.position - transform.position;
		
		// The transform is turned to face the target every frame; the offset is also kept in a
		// shared static field.
		transform.rotation = Quaternion.LookRotation(relativePos);

	}
}
