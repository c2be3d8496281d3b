/*
 * Keeps a static flag set while the assigned player object stays inside this trigger, setting it
 * on each physics step and clearing it on exit.
 */
using UnityEngine;

public class rpg_radius : MonoBehaviour
{
    public static bool inRadius = false;
    public GameObject player;

    public void Awake()
    {
        inRadius = false;
    }

    public void OnTriggerStay(Collider other)
    {
        if (other.gameObject == player)
        {
            inRadius = true;
        }
    }

    public void OnTriggerExit(Collider other)
    {
        if (other.gameObject == player)
        {
            inRadius = false;
        }
    }
}
