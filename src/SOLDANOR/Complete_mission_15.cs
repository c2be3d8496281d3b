/*
 * complete latches once the helicopter is in the refuel area after trigger_landing has fired,
 * without a crash; splneno separately records when enemy slot 5 is destroyed.
 */
using UnityEngine;

namespace SOLDANOR{
public class Complete_mission_15 : MonoBehaviour {

    public static bool complete;
    public GameObject[] enemy;
    public static bool splneno;

	// Use this for initialization
	void Awake () {
        complete = false;
        splneno = false;
	}
	
	// Update is called once per frame
	void Update () {

        if (!splneno)
        {
            // enemy needs at least six entries.
            if (enemy[5] == null)
            {
                splneno = true;
            }
            else
            {
                splneno = false;
            }
        }

        if(Refuel_Script.inRefuelCollider && trigger_landing.splneno && !helicopter_script.crashedHelicopter){
            complete = true;
        }
	}
}
}
