/*
 * Sets the static inRadius flag that machine_gun_2 reads. The player or wingman entering the
 * trigger sets it; only the player leaving clears it.
 */
using UnityEngine;

public class machine_gun_radius_2 : MonoBehaviour
{

    public static bool inRadius = false;
    public GameObject player;
    public GameObject wingman;

    void Awake()
    {
        inRadius = false;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject == player || other.gameObject == wingman)
        {
            inRadius = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject == player)
        {
            inRadius = false;
        }
    }

}
