/*
 * Holds three static values shared across scripts; it has no behaviour of its own.
 */
using UnityEngine;

public class Fly_control : MonoBehaviour
{
    public static bool show;
    public static int chopper;
    public static int location;
}
