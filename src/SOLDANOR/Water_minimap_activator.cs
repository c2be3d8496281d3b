/*
 * Shows this object's renderer only while Map_script.showMap or Flir_script.inCockpit is true,
 * rechecked every frame; Start hides it first.
 */
using UnityEngine;

namespace SOLDANOR {
    public class Water_minimap_activator: MonoBehaviour
    {
        public Renderer rend;


        void Start()
        {
            rend = gameObject.GetComponent<Renderer>();
            rend.enabled = false;
        }

        void Update()
        {
        	// The map flag wins, but either flag alone is enough to show it.
        	if (Map_script.showMap == true)
            {
                rend.enabled = true;
            }

            else if (Flir_script.inCockpit == true)
            {
                rend.enabled = true;

            }
            else
            {
                rend.enabled = false;
            }
        }
    }
}
