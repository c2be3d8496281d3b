/*
 * Keeps this gunner camera on one of two minigun points, chosen each frame from
 * GUI_gunner_change.click; Awake starts it on the left point. The PlayerPrefs vehicle name sets
 * the private hh60 flag when it is "pavehawk" or "uh60".
 */
using UnityEngine;


namespace SOLDANOR {
	public class Minigun_camera_script_HH60 : MonoBehaviour {
		public float speed = 0.5f;
		public GameObject origPosition;
		public GameObject minigunPointL;
		public GameObject minigunPointR;
		public GameObject currentPoint;
		public Transform end;
		public static bool gunFired;
		private bool hh60;

		// Use this for initialization
		public void Awake () {
			if(PlayerPrefs.GetString("vehicle") == "pavehawk" || PlayerPrefs.GetString("vehicle") == "uh60" ){
				hh60=true;
			}
			origPosition.transform.position = minigunPointL.transform.position;
			gameObject.transform.position = Vector3.Lerp(minigunPointL.transform.position, origPosition.transform.position, Time.deltaTime * speed);
			
			Vector3 pojem=transform.position;
			pojem.y = minigunPointL.transform.position.y;
			pojem.x = minigunPointL.transform.position.x;
			pojem.z = minigunPointL.transform.position.z;
			transform.position = pojem;
		}
		
		// Update is called once per frame
		
		public void Update () {
			// When click is true the right gun point is used; when it is false the left one is
			// used.
			if(GUI_gunner_change.click == true){
				currentPoint = minigunPointR;
			}else{
				currentPoint = minigunPointL;
			}
			origPosition.transform.position = currentPoint.transform.position;
			// origPosition was just moved onto currentPoint, so both Lerp ends match and the
			// camera lands exactly on the chosen point.
			gameObject.transform.position = Vector3.Lerp(currentPoint.transform.position, origPosition.transform.position, Time.deltaTime * speed);
			
			Vector3 pojem=transform.position;
			pojem.y = currentPoint.transform.position.y;
			pojem.x = currentPoint.transform.position.x;
			pojem.z = currentPoint.transform.position.z;
			transform.position = pojem;
		}
	}
}
