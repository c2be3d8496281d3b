/*
 * Map marker for the player helicopter. It is rendered only in third-person view with the map
 * open, and it is kept over the helicopter, at its own height, while FLIR is off.
 */
using UnityEngine;
using UnityEngine.UI;


namespace SOLDANOR {
	public class Sipka : MonoBehaviour {

		public static GameObject Target;

		public void Start () {
			// This static is found by name once, and Map_camera_follow follows it as well.
			Target = GameObject.Find ("player_Helicopter");
		}

		public void Update () {

			if(Flir_script.inThird == true && Map_script.showMap==true){
				GetComponent<Renderer>().enabled=true;
			}else{
				GetComponent<Renderer>().enabled=false;
			}
			if(!Flir_script.inFlir){
				transform.position = new Vector3(Target.transform.position.x, transform.position.y, Target.transform.position.z);
				
				Vector3 angles = transform.eulerAngles;
				angles.y = Target.transform.eulerAngles.y;
				transform.eulerAngles = angles;
			}
		}
	}
}
