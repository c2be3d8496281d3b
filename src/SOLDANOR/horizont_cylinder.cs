/*
 * Turns a cockpit horizon cylinder to counter the attitude of player_Helicopter, and shows it and
 * the Ladder_compass object only in the cockpit before a crash. Awake reads the chosen vehicle
 * from PlayerPrefs before Start finds both objects. For ka50 only pitch is countered; for other
 * vehicles both pitch and roll are.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class horizont_cylinder : MonoBehaviour
	{
		public void Start()
		{
			mainCamera = GameObject.Find("player_Helicopter");
			compassCam = GameObject.Find("Ladder_compass");
		}

		public void Awake()
		{
			if (PlayerPrefs.GetString("vehicle") == "ka50")
			{
				ka50 = true;
			}
			else
			{
				ka50 = false;
			}
		}

		public void Update()
		{
			if (Flir_script.inCockpit && !helicopter_script.crashedHelicopter)
			{
				if (!ka50)
				{
					// eulerAngles values lie from 0 to 360, so x becomes the negated pitch: a
					// pitch of 10 gives -10, and a pitch of 350 gives -350, which Unity stores as
					// 10.
					normRot = Mathf.Abs(mainCamera.transform.eulerAngles.x);
					if (normRot > 360f)
					{
						normRot %= 360f;
					}
					Vector3 eulerAngles = transform.eulerAngles;
					eulerAngles.x = -normRot;
					transform.eulerAngles = eulerAngles;
					normRotZ = Mathf.Abs(mainCamera.transform.eulerAngles.z);
					if (normRotZ > 360f)
					{
						normRotZ %= 360f;
					}
					Vector3 eulerAngles2 = transform.eulerAngles;
					eulerAngles2.z = -normRotZ;
					transform.eulerAngles = eulerAngles2;
					compassCam.active = true;
					GetComponent<Renderer>().enabled = true;
					GetComponent<Renderer>().material.mainTexture = hudTex;
					// Green is applied only when GUI_Hud.greenHud is set; otherwise the material
					// keeps whatever color it already had.
					if (GUI_Hud.greenHud)
					{
						GetComponent<Renderer>().material.color = Color.green;
					}
				}
				else
				{
					normRot = Mathf.Abs(mainCamera.transform.eulerAngles.x);
					if (normRot > 360f)
					{
						normRot %= 360f;
					}
					Vector3 eulerAngles3 = transform.eulerAngles;
					eulerAngles3.x = -normRot;
					transform.eulerAngles = eulerAngles3;
					compassCam.active = true;
					GetComponent<Renderer>().enabled = true;
					GetComponent<Renderer>().material.mainTexture = hudTex;
					if (GUI_Hud.greenHud)
					{
						GetComponent<Renderer>().material.color = Color.green;
					}
				}
			}
			else
			{
				compassCam.active = false;
				GetComponent<Renderer>().enabled = false;
			}
		}

		public GameObject mainCamera;

		public float normRot;

		public float normRotZ;

		public Texture hudTex;

		public Texture flirTex;

		public GameObject compassCam;

		public static bool ka50;
	}
}
