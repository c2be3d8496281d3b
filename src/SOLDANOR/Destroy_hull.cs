/*
 * Removes its own game object on the first frame that helicopter_script.crashedHelicopter is true.
 */
using UnityEngine;

namespace SOLDANOR
{
    public class Destroy_hull : MonoBehaviour
    {
        public void Start()
        {

        }

        public void Update()
        {
            if (helicopter_script.crashedHelicopter == true)
            {
                Destroy(gameObject);
            }
        }
    }
}
