/*
 * Pulses the light's intensity as sin(2·time) − 0.5, so it swings between −1.5 and 0.5 and repeats
 * every π seconds.
 */
using UnityEngine;

public class Light_Pulse_Script : MonoBehaviour
{

    void Update()
    {
        GetComponent<Light>().intensity = Mathf.Sin(Time.time * 2) - 0.5f;
    }
}
