/*
 * Shared static state; SwipeControl_mission sets mission from its current index.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Mission_control : MonoBehaviour
{
    public static bool show;
    public static int chopper;
    public static int location;
    public static int mission;
}
