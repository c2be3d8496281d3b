/*
 * Holds starting-location fields; show and location are static and shared, and Awake does nothing.
 */
using UnityEngine;

public class location_select : MonoBehaviour
{

    //starting locations
    public Texture2D btnTex;
    public static bool show;
    public AudioClip click;
    public static int location;

    void Awake()
    {
    }
}
