using UnityEngine;

namespace SOLDANOR
{
	public class Complete_mission_4 : MonoBehaviour {
		public static bool complete;
		// Use this for initialization
		public void Awake () {
			complete = false;
		}
	
		// Update is called once per frame
		public void Update () {
			// Leaving the trigger clears landed, but complete stays true once it has been set.
			if (lod_land_trigger.landed == true) {
				if (lod_vip.splneno == true){
					if (helicopter_script.crashedHelicopter == false){
						complete = true;
					}	
				}
			}
		}
	}
}
