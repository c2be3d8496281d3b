/*
 * Toggles the fixed gun against the FLIR view: it starts visible in Awake, then each frame is
 * hidden while Flir_script.inFlir is set and shown otherwise.
 */
using UnityEngine;
namespace SOLDANOR
{
    public class gun_Pevny : MonoBehaviour
    {

        public GameObject gun;
        // Use this for initialization
        public void Awake()
        {
            gun.active = true;
        }

        // Update is called once per frame
        public void Update()
        {
            if (Flir_script.inFlir == true)
            {
                gun.active = false;
            }
            if (Flir_script.inFlir == false)
            {
                gun.active = true;
            }

        }
    }
}
