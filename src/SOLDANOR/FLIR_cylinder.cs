/*
 * Shows a textured heading cylinder only while Flir_script.inFlir is set, turning it with the FLIR
 * camera's yaw and switching the heading camera object on and off alongside it.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class FLIR_cylinder : MonoBehaviour {
		GameObject flirCamera;
		public float normRot;
		public Texture flirTex;
		public GameObject Camera_FlirHeading;
		public void Awake () {
			flirCamera = GameObject.Find("Flir_camera");
			
			Camera_FlirHeading = GameObject.Find("Camera_flirHeading");
			GetComponent<Renderer>().enabled = false;
		}
		public void Update () {
				
				if (Flir_script.inFlir) {
				Camera_FlirHeading.active = true;
				// Yaw 270 gives 450, wrapped to 90, so the cylinder turns to (90-180)/6 = -15
				// degrees; yaw 0 gives 180 and a turn of 0.
				normRot = flirCamera.transform.localEulerAngles.y + 180;
				if (normRot > 360) {
					normRot = normRot % 360;
				}
				
				Vector3 angles = transform.localEulerAngles;
				angles.y = (normRot-180)/6;
					transform.localEulerAngles = angles;
				GetComponent<Renderer>().enabled = true;
				GetComponent<Renderer>().material.mainTexture = flirTex;
				GetComponent<Renderer>().material.color = Color.white;
				}
				else {
					GetComponent<Renderer>().enabled = false;
					Camera_FlirHeading.active = false;
				}
			}
	}
}
