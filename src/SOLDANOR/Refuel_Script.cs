/*
 * Keeps static inRefuelCollider true while body_Collider is inside this trigger, and on entry sets
 * refuelReady when the rotor velocity is at most 0.35 and there is no crash.
 */
using UnityEngine;


namespace SOLDANOR{
public class Refuel_Script : MonoBehaviour {

    public GameObject body_Collider;
    public static bool refuelReady;
    public static bool inRefuelCollider;

	void Awake(){
        inRefuelCollider = false;
	}
  
    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject == body_Collider)
        {
            inRefuelCollider = true;
            
            // This is decided only on entry, so slowing the rotor while already inside does not
            // set refuelReady; leaving clears both flags.
            if (helicopter_script.rotor_Velocity <= 0.35f && !helicopter_script.crashedHelicopter)
            {
                refuelReady = true;
            }
            else {
                refuelReady = false;
            }
        }
    }
    void OnTriggerExit(Collider other)
    {

        if (other.gameObject == body_Collider)
        {
            inRefuelCollider = false;
            refuelReady = false;
        }
    } 
}
}
