using UnityEngine;

namespace SOLDANOR{
public class Complete_mission_1 : MonoBehaviour {

    public static bool complete;

	// Use this for initialization
	public void Awake () {
        complete = false;
	}
	
	// Update is called once per frame
	void Update () {
        // Complete once the player is in the refuel zone after the landing trigger, without a
        // crash. The flag stays set.
        if (Refuel_Script.inRefuelCollider && trigger_landing.splneno && !helicopter_script.crashedHelicopter)
        {
            complete = true;
        }
	}
}
}
