/*
 * Switches this camera between the gun camera point and a remembered home position each time a
 * pilot-change click arrives in cockpit view, with a coroutine flipping clicked after 0.1 s.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{
	public class Apache_cockpitCam : MonoBehaviour {

		public bool clicked;
		public GameObject origPosition;
		public GameObject gun_cam_point;
		public float speed = 0.5f;

		public void Awake()
		{
			// Copying this object's position into origPosition in Awake makes it the home spot for
			// switching back; the Lerp between equal points leaves the position as it was.
			origPosition.transform.position = gameObject.transform.position;
			gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, origPosition.transform.position, Time.deltaTime * speed);
		}
		
		// Update is called once per frame
		public void Update () {
			// GUI_pilot_change.click stays true for about 0.05 s and clicked flips only after 0.1
			// s, so every frame during the pulse takes the same branch and may start several
			// coroutines.
			if(Flir_script.inCockpit == true && GUI_pilot_change.click == true)
			{
				if(clicked == false)
				{
					transform.position = gun_cam_point.transform.position;
					StartCoroutine(goForward());
				}
				else
				{
					transform.position = origPosition.transform.position;
					StartCoroutine(goBackward());
				}
			}
		}

		public IEnumerator goForward()
		{
			yield return new WaitForSeconds(0.1f);
			clicked = true;
			yield return null;
		}

		public IEnumerator goBackward()
		{
			yield return new WaitForSeconds(0.1f);
			clicked = false;
			yield return null;
		}
	}
}
