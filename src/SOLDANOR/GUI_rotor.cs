/*
 * Awake zeroes helicopter_script.rotor_Velocity and raises the static simLevel flag that
 * GUI_GameOver reads.
 */
using UnityEngine;

namespace SOLDANOR
{
    public class GUI_rotor : MonoBehaviour
    {
        public static bool simLevel;

        public void Awake()
        {
            helicopter_script.rotor_Velocity = 0f;
            simLevel = true;
        }
    }
}
