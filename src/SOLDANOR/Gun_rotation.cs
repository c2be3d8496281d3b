/*
 * Spins the object about local z by 90 degrees per frame while GUI_gun_UH60.shooting is set, then
 * by 49, 48 … 0 on later frames as i winds down.
 */
using UnityEngine;

namespace SOLDANOR
{
    public class Gun_rotation : MonoBehaviour
    {
        public GameObject gunCam;

        public int i;

        public void Update()
        {
            if (GUI_gun_UH60.shooting == true)
            {  
                transform.Rotate(0, 0, 90);
                i = 50;
            }
            else if (i > 0)
            {
                i = i - 1;
                transform.Rotate(0, 0, i);
            }
        }
    }
}
