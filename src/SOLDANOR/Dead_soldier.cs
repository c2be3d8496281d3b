using UnityEngine;

namespace SOLDANOR
{
    /// <summary>
    /// Empty component.
    /// </summary>
    public class Dead_soldier : MonoBehaviour
    {
        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }
    }
}
