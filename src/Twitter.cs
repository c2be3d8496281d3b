/*
 * Opens a fixed social-media web address through Application.OpenURL whenever Twitter_Follow is
 * called.
 */
using UnityEngine;

public class Twitter : MonoBehaviour
{
    public void Twitter_Follow()
    {
        Application.OpenURL("https://twitter.com/ExampleStudio");
    }
}
