/*
 * Sets a particle material's tint to green while Texture_change.noc and Flir_script.inCockpit are
 * both true, and back to the saved tint when only noc holds.
 */
using UnityEngine;

namespace SOLDANOR
{
    public class _GreenColorTex : MonoBehaviour
    {
        public Color color;
        public void Start()
        {
            // The tint is captured only if noc holds at Start; otherwise color keeps its Inspector
            // value.
            if (Texture_change.noc)
            {
                color = GetComponent<ParticleRenderer>().material.GetColor("_TintColor");
            }
        }
        public void Update()
        {
            if (Texture_change.noc)
            {
                if (Flir_script.inCockpit)
                {
                    GetComponent<ParticleRenderer>().material.SetColor("_TintColor", new Color(0.1f, 0.6f, 0.0f, 1.0f));
                }
                else
                {
                    GetComponent<ParticleRenderer>().material.SetColor("_TintColor", color);
                }

            }

        }

    }
}
