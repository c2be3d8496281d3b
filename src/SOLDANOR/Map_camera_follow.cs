using UnityEngine;

namespace SOLDANOR {
	public class Map_camera_follow : MonoBehaviour {
		public LayerMask defaultLayer;
		public LayerMask myLayer;

		// Use this for initialization
		void start () {
			Vector3 camPos = transform.eulerAngles;
			camPos.y = Sipka.Target.transform.eulerAngles.y;
			transform.eulerAngles = camPos;
		}
		// Update is called once per frame
		public void Update () {
			// Keeps its own height while following the target's x, z and heading, so the map turns
			// with the helicopter.
			transform.position = new Vector3(Sipka.Target.transform.position.x, transform.position.y, Sipka.Target.transform.position.z);
			Vector3 pos = transform.eulerAngles;
			pos.y = Sipka.Target.transform.eulerAngles.y;
			transform.eulerAngles = pos;
		}
	}
}
