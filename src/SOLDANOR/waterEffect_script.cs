/*
 * Spawns waterEffect on entering the trigger named River02 while rotor_Velocity exceeds 0.3, and
 * removes an effect by name on leaving it.
 */
using UnityEngine;

namespace SOLDANOR {
    // water flow effect
    public class waterEffect_script: MonoBehaviour
    {
    	public GameObject waterEffect;

    	public void OnTriggerEnter(Collider other)
    	{
            if (other.gameObject.name == "River02" && helicopter_script.rotor_Velocity > 0.3f)
            {
                Instantiate(waterEffect, transform.position, transform.rotation);
            }
    	}

    	public void OnTriggerExit(Collider other)
    	{


            if (other.gameObject.name == "River02")
            {

                // GameObject.Find returns a single active object, so one clone is destroyed per
                // exit.
                Destroy(GameObject.Find("waterEffect(Clone)"));
            }
        }

    }    
}
