/*
 * Gives a decal a random yaw and fades its material color toward translucent black every frame,
 * hiding the renderer while DTV_script.dtvOn is set.
 */
using UnityEngine;

namespace SOLDANOR
{
    public class Decal : MonoBehaviour
    {
        public void Awake()
        {
            Vector3 rotation = transform.eulerAngles;
            // Integer Random.Range excludes the upper bound, so the yaw is a whole number from 0
            // to 359.
            rotation.y = Random.Range(0, 360);
            transform.eulerAngles = rotation;
        }

        public void Update()
        {
            if (DTV_script.dtvOn == true)
            {
                GetComponent<Renderer>().enabled = false;
                // The lerp factor is 0.2 × deltaTime, about 0.0033 per frame at 60 fps, so the
                // fade is slow and keeps running while the renderer is hidden.
                GetComponent<Renderer>().material.color = Color.Lerp(GetComponent<Renderer>().material.color, new Color(0f, 0f, 0f, 0.1f), 0.2f * Time.deltaTime);
            }
            else
            {
                GetComponent<Renderer>().enabled = true;
                GetComponent<Renderer>().material.color = Color.Lerp(GetComponent<Renderer>().material.color, new Color(0f, 0f, 0f, 0.1f), 0.2f * Time.deltaTime);
            }
        }
    }
}
