using UnityEngine;

namespace SOLDANOR
{
	/// <summary>
	/// Rotates a horizon cylinder opposite to the helicopter's pitch, and also its roll except for
	/// the ka50.
	/// </summary>
	public class horizont_cylinder : MonoBehaviour
	{
		public void Start()
		{
			this.mainCamera = GameObject.Find("player_Helicopter");
			this.compassCam = GameObject.Find("Ladder_compass");
		}

		public void Awake()
		{
			// The vehicle choice is read once per load from PlayerPrefs.
			if (PlayerPrefs.GetString("vehicle") == "ka50")
			{
				horizont_cylinder.ka50 = true;
			}
			else
			{
				horizont_cylinder.ka50 = false;
			}
		}

		public void Update()
		{
			if (Flir_script.inCockpit && !helicopter_script.crashedHelicopter)
			{
				if (!horizont_cylinder.ka50)
				{
					// eulerAngles are already 0–360, so the modulo guard never changes them here.
					this.normRot = Mathf.Abs(this.mainCamera.transform.eulerAngles.x);
					if (this.normRot > 360f)
					{
						this.normRot %= 360f;
					}
					Vector3 eulerAngles = base.transform.eulerAngles;
					eulerAngles.x = -this.normRot;
					base.transform.eulerAngles = eulerAngles;
					this.normRotZ = Mathf.Abs(this.mainCamera.transform.eulerAngles.z);
					if (this.normRotZ > 360f)
					{
						this.normRotZ %= 360f;
					}
					Vector3 eulerAngles2 = base.transform.eulerAngles;
					eulerAngles2.z = -this.normRotZ;
					base.transform.eulerAngles = eulerAngles2;
					this.compassCam.active = true;
					base.GetComponent<Renderer>().enabled = true;
					base.GetComponent<Renderer>().material.mainTexture = this.hudTex;
					if (GUI_Hud.greenHud)
					{
						base.GetComponent<Renderer>().material.color = Color.green;
					}
				}
				else
				{
					this.normRot = Mathf.Abs(this.mainCamera.transform.eulerAngles.x);
					if (this.normRot > 360f)
					{
						this.normRot %= 360f;
					}
					Vector3 eulerAngles3 = base.transform.eulerAngles;
					eulerAngles3.x = -this.normRot;
					base.transform.eulerAngles = eulerAngles3;
					this.compassCam.active = true;
					base.GetComponent<Renderer>().enabled = true;
					base.GetComponent<Renderer>().material.mainTexture = this.hudTex;
					if (GUI_Hud.greenHud)
					{
						base.GetComponent<Renderer>().material.color = Color.green;
					}
				}
			}
			else
			{
				// The compass object is hidden together with the cylinder whenever the view is out
				// of the cockpit or crashed.
				this.compassCam.active = false;
				base.GetComponent<Renderer>().enabled = false;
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
