using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace SOLDANOR
{
    /// <summary>
    /// It has only an empty Update, so attaching it changes nothing at runtime.
    /// </summary>
    public class _Achievement_reset : MonoBehaviour
    {

        // Update is called once per frame
        void Update()
        {

        }
    }
}
