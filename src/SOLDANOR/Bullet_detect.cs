/*
 * Defines a component with no members, so attaching it has no effect.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR
{
    public class Bullet_detect : MonoBehaviour
    {
    }

}
