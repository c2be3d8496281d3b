/*
 * Each frame, shows gunOrbitView_model only while Flir_script.inThird is set and hides it in every
 * other view.
 */
using UnityEngine;

namespace SOLDANOR
{
    public class Gun_orbitView_enable : MonoBehaviour
    {
        public GameObject gunOrbitView_model;

        public void Update()
        {
            if (Flir_script.inThird)
            {
                gunOrbitView_model.active = true;
            }
            else
            {
                gunOrbitView_model.active = false;
            }
        }
    }
 }
