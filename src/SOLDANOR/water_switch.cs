/*
 * Keeps one of two water objects active at a time: FlirWater while Flir_script.inFlir is true,
 * SmartWater otherwise, rechecked every frame.
 */
using UnityEngine;

namespace SOLDANOR {
    // water param setter
    public class water_switch: MonoBehaviour
    {
        public GameObject SmartWater;
        public GameObject FlirWater;


        /// <summary>
        /// Sets the non-FLIR state before the first Update runs.
        /// </summary>
        public void Start()
        {
            SmartWater.active = true;
            FlirWater.active = false;
        }

        public void Update()
        {
            if (Flir_script.inFlir == true)
            {
                SmartWater.active = false;
                FlirWater.active = true;
            }
            else
            {
                SmartWater.active = true;
                FlirWater.active = false;

            }
        }
    }
}
