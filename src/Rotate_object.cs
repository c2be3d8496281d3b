using UnityEngine;


/// <summary>
/// Spins the object by half a degree per frame, so the speed depends on frame rate.
/// </summary>
public class Rotate_object : MonoBehaviour
{

    // Update is called once per frame
    public void Update()
    {
        // Rotates about the Y axis only.
        transform.Rotate(0, 0.5f, 0);
    }
}
