/*
 * Same per-frame toggle for a left and a right model: both are shown while Flir_script.inThird is
 * set and both hidden otherwise, so the pair always matches.
 */
using UnityEngine;

namespace SOLDANOR
{
    public class Gun_orbitView_enable_BOTH : MonoBehaviour
    {
        public GameObject gunOrbitView_model_L;
        public GameObject gunOrbitView_model_R;

        public void Update()
        {
            if (Flir_script.inThird)
            {
                gunOrbitView_model_L.active = true;
                gunOrbitView_model_R.active = true;
            }
            else
            {
                gunOrbitView_model_L.active = false;
                gunOrbitView_model_R.active = false;
            }
        }
    }
 }
