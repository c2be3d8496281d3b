/*
 * Switches rotor-wash particles. Emission turns on when rotor speed is at least 0.05 and the
 * ground is within 3 units. It turns off only when rotor speed falls below 0.05.
 */
using UnityEngine;

namespace SOLDANOR
{
    public class Kour_vrtule : MonoBehaviour
    {

        public ParticleEmitter kour;
        void Awake()
        {
            kour.emit = false;
        }

        void Update()
        {
            if (helicopter_script.rotor_Velocity >= 0.05f)
            {
                if (Dashboard_Gauges_Script.groundHit.distance <= 3f)
                {
                    kour.emit = true;
                }
            }
            else
            {
                kour.emit = false;
            }
        }
    }
}
