/*
 * Moves this map camera over Sipka.Target every frame and turns it to the target's heading.
 */
using UnityEngine;

namespace SOLDANOR {
	public class Map_camera_follow : MonoBehaviour {
		public LayerMask defaultLayer;
		public LayerMask myLayer;

		// Use this for initialization
		void start () {
			Vector3 angles = transform.eulerAngles;
			angles.y = Sipka.Target.transform.eulerAngles.y;
			transform.eulerAngles = angles;
		}
		// Update is called once per frame
		public void Update () {
			// Only X and Z follow the target, so the camera keeps its own height; only the yaw
			// angle is copied.
			transform.position = new Vector3(Sipka.Target.transform.position.x, transform.position.y, Sipka.Target.transform.position.z);
			Vector3 angles = transform.eulerAngles;
			angles.y = Sipka.Target.transform.eulerAngles.y;
			transform.eulerAngles = angles;
		}
	}
}
