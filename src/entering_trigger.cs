/*
 * Sets the static show_note flag when an object named "Collider" enters this trigger;
 * entering_note reads and clears the flag.
 */
using UnityEngine;

public class entering_trigger : MonoBehaviour
{
    public static bool show_note = false;

    public void Start()
    {
        show_note = false;
    }

    public void OnTriggerEnter(Collider other)
{
    if (other.gameObject.name == "Collider")
    {
        show_note = true;
    }
}
}
