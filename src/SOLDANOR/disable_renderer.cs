using UnityEngine;
using System.Collections.Generic; // necessary for Lists
namespace SOLDANOR
{
public class disable_renderer : MonoBehaviour {

	public GameObject packa;
	
	// Update is called once per frame
	public void  Update  (){
		// Runs every frame, so it overrides any other change to packa's active state.
		if (Pause_script.pauseValue == true)
			{
				packa.active = false;
			}
		else
			{
				packa.active = true;
			}
	}
}
}
