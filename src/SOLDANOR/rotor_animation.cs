/*
 * Puts rotorUp_off on a higher animation layer than rotorUp_start, so off takes blend precedence
 * when both play.
 */
using UnityEngine;
namespace SOLDANOR
{
    public class rotor_animation : MonoBehaviour
    {


        public void Awake()
        {


            GetComponent<Animation>()["rotorUp_start"].layer = 0;
            GetComponent<Animation>()["rotorUp_off"].layer = 1;
        }

        // Update is called once per frame
        public void Update()
        {
        }
    }
}
