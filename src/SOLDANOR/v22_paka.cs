/*
 * Holds the V-22 mode lever. Awake clears crash, game-over and touch flags and starts in mode 1.
 * Each frame, current_mode picks a mode value and a slider position, the slider eases toward that
 * position, and the lever images are hidden in FLIR or while paused. The mode value is then
 * written to Rotor_angle.angle_value while the engine is running and the aircraft is intact,
 * fuelled and not starting.
 */
using UnityEngine;

namespace SOLDANOR
{
public class v22_paka : MonoBehaviour
{

    public GameObject pakaImage;
    public GameObject podkladImage;
    public GameObject podkladVyplnImage;
    public bool rotationTurningOff;
    public static bool touched;
    public float forwardForce = 1f;
    /// <summary>
    /// Mode 1 is start, 2 is helicopter and 3 is conversion; any other number acts as start.
    /// </summary>
    public static int current_mode;
    public float tempValue;
    /// <summary>
    /// Mode 1 gives 0.285, below Rotor_angle's 0.3 band. Mode 2 gives 0.35, inside the band. Mode 3
    /// gives 0.412, above the band.
    /// </summary>
    public static float hodnota = 0;

public void Awake()
{
    touched = false;
    helicopter_script.crashedHelicopter = false;
    GUI_GameOver.gameOver = false;
    hodnota = 0.285f;
    current_mode = 1;
}

public void Update()
{
    switch (current_mode)
    {
        case 3: //conversion mode
            hodnota = 0.412f;
            tempValue = 0.8f;
            break;
        case 2: // helicopter mode
            hodnota = 0.35f;
            tempValue = 0.4f;
            break;
        case 1: //start mode
            hodnota = 0.285f;
            tempValue = 0;
            break;
        default: // start mode
            hodnota = 0.285f;
            tempValue = 0;
            break;
    }

    // Each frame moves deltaTime of the remaining distance: from 0 toward 0.8 with a 0.02 frame,
    // the slider goes to 0.016.
    GetComponent<UnityEngine.UI.Slider>().value = Mathf.Lerp(GetComponent<UnityEngine.UI.Slider>().value, tempValue, Time.deltaTime);

    if (Flir_script.inFlir == true)
    {
        pakaImage.GetComponent<UnityEngine.UI.Image>().enabled = false;
        podkladImage.GetComponent<UnityEngine.UI.Image>().enabled = false;
        podkladVyplnImage.GetComponent<UnityEngine.UI.Image>().enabled = false;
    }
    else {
        if (Pause_script.pauseValue == false)
        {
            pakaImage.GetComponent<UnityEngine.UI.Image>().enabled = true;
            podkladImage.GetComponent<UnityEngine.UI.Image>().enabled = true;
            podkladVyplnImage.GetComponent<UnityEngine.UI.Image>().enabled = true;
        }
        else
        {
            pakaImage.GetComponent<UnityEngine.UI.Image>().enabled = false;
            podkladImage.GetComponent<UnityEngine.UI.Image>().enabled = false;
            podkladVyplnImage.GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
    }

    // In FLIR more than 2 above ground, the rotor keeps its last value.
    if ((Flir_script.inFlir == true && Dashboard_Gauges_Script.groundHit.distance > 2)) { }
    else
    {
        if (engine_button.engineOff == false && helicopter_script.crashedHelicopter == false && Rotor_Destruction_Script.main_Rotor_Crashed == false
            && Fuel.emptyFuel == false && engine_button.starting == false)
        {
            Rotor_angle.angle_value = hodnota;
        }
    }
}
}
}
