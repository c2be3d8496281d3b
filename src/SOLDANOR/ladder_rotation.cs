/*
 * While Flir_script.inCockpit is set, this object is counter-rolled each frame by the negative of
 * the player's z angle. Awake shows its renderer and clears the shared crashedHelicopter flag.
 */
using UnityEngine;

namespace SOLDANOR
{
    public class ladder_rotation : MonoBehaviour
    {

        public GameObject player;
        public bool night;
        void Awake()
        {
            helicopter_script.crashedHelicopter = false;
            GetComponent<Renderer> ().enabled = true;
        }

        void Update()
        {
 
            if (Flir_script.inCockpit)
            {
                Vector3 tmpRotation = transform.eulerAngles;
                tmpRotation.z = -player.transform.eulerAngles.z;
                transform.eulerAngles = tmpRotation;
            }
        }

    }
}
