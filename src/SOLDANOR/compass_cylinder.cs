/*
 * Turns this compass object to follow the yaw of the active view's camera: green with the HUD
 * texture in cockpit view, white with the FLIR texture in FLIR view. Otherwise, or after a crash,
 * it hides the compass and its camera. The cameras are found by object name at start.
 */
using UnityEngine;
namespace SOLDANOR{
	public class compass_cylinder : MonoBehaviour {

		public GameObject mainCamera;
        public GameObject flirCamera;
		public float normRot;
        public Texture hudTex;
        public Texture flirTex;
        public GameObject compassCam;

		// Use this for initialization
		void Start () {
			mainCamera = GameObject.Find("Cockpit_camera");
            flirCamera = GameObject.Find("Flir_camera");
            compassCam = GameObject.Find("Camera_compass");
            // GameObject.Find returns null when no active object has that name, which is why this
            // is checked before the FLIR camera is deactivated.
            if (flirCamera != null)
                    {
                        flirCamera.active = false;
                    }
		}
		
		// Update is called once per frame
		void Update () {

            // Cockpit view takes priority if both view flags are set.
            if (Flir_script.inCockpit && !helicopter_script.crashedHelicopter)
            {
                normRot = Mathf.Abs(mainCamera.transform.eulerAngles.y);
                
                if (normRot > 360) { 
                    normRot = normRot % 360;
                }

                Vector3 normRotation = transform.eulerAngles;
                // Subtracting 180 turns the compass opposite to the camera: a camera yaw of 90
                // gives a compass yaw of -90, which Unity stores as 270.
                normRotation.y = normRot-180;
                transform.eulerAngles = normRotation;
                compassCam.active = true;
                GetComponent<Renderer>().enabled = true;
                // Renderer.material gives this renderer its own material instance, so texture and
                // tint changes stay on this object.
                GetComponent<Renderer>().material.mainTexture = hudTex;
                GetComponent<Renderer>().material.color = Color.green;
            }
            else if (Flir_script.inFlir && !helicopter_script.crashedHelicopter)
            {

                normRot = Mathf.Abs(flirCamera.transform.eulerAngles.y);

                if (normRot > 360)
                {
                    normRot = normRot % 360;
                }

                Vector3 normRotation = transform.eulerAngles;
                normRotation.y = normRot - 180;
                transform.eulerAngles = normRotation;
                compassCam.active = true;
                GetComponent<Renderer>().enabled = true;
                GetComponent<Renderer>().material.mainTexture = flirTex;
                GetComponent<Renderer>().material.color = Color.white;

            }
            else
            {
                compassCam.active = false;
                GetComponent<Renderer>().enabled = false;
            }
                
				
		
		}
	
	}
}
