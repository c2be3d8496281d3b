/*
 * Hides Gun_icon while Flir_script.inFlir is true and shows it otherwise, rechecked every frame.
 */
using UnityEngine;

namespace SOLDANOR
{
    public class Gun_disable : MonoBehaviour
    {


        public GameObject Gun_icon;

        // Update is called once per frame
        public void Update()
        {
            if (Flir_script.inFlir == true)
            {
                Gun_icon.active = false;
            }
            if (Flir_script.inFlir == false)
            {
                Gun_icon.active = true;

            }
            
        }
    }
 }
