using System.Collections;
using UnityEngine;
 using System.Collections.Generic; // necessary for Lists
using HelicopterCreatorProjekts;
namespace SOLDANOR
{
/// <summary>
/// Engine start/stop button. Its static flags are read every frame by other scripts.
/// </summary>
public class engine_button : MonoBehaviour {
public Sprite Off_texture;
public Sprite On_texture;
public static bool engineOff;
public static bool starting;
public static bool rotationTurningOff;
public AudioSource startUp_sound;
public AudioSource engineSoundLoop;

/// <summary>
/// Static fields survive scene reloads in Unity, so Awake resets the shared engine, crash,
/// game-over and FLIR state.
/// </summary>
public void Awake()
{GetComponent<UnityEngine.UI.Image>().enabled = true;
GetComponent<UnityEngine.UI.Image>().sprite = On_texture;
engineOff = false;
starting = false;
rotationTurningOff = false;
        helicopter_script.crashedHelicopter = false;
        GUI_GameOver.gameOver = false;
Flir_script.inFlir = false;
        // 0.33 is below the 0.35 threshold in Update, so the button can show from the start near
        // the ground.
        Paka_rotor.hodnota = 0.33f;

      // The startup sound is looked up by name. If it is not found, the inspector value stays and
      // every use is null-checked.
      GameObject engineStart = GameObject.Find("engStart");
    if (engineStart){startUp_sound = engineStart.GetComponent<AudioSource>();}
}
        
/// <summary>
/// Starts the engine when it is off and stops it otherwise, and does nothing while in FLIR. On the
/// V-22 it acts only with the lever in start mode (0.285). The exact float compare holds because
/// v22_paka assigns that same literal.
/// </summary>
public void Engine_START()
{
if (engineOff == true)
{
    if (Flir_script.inFlir == false)
    {
        if (helicopter_script.v22 == false)
        {
            engineOff = false;
            GetComponent<AudioSource>().Play();
            starting = true;
            if (startUp_sound) { startUp_sound.Play(); }
        }
        else
        {
            if (v22_paka.hodnota == 0.285f)
            {
                engineOff = false;
                GetComponent<AudioSource>().Play();
                starting = true;
                if (startUp_sound) { startUp_sound.Play(); }
            }
        }
    }
}
else
{
if (Flir_script.inFlir == false)
    {
        if (helicopter_script.v22 == false)
        {
            engineOff = true;
            GetComponent<AudioSource>().Play();
            starting = false;
            // Signals the rotor spin-down and cancels any start in progress.
            rotationTurningOff = true;
            if (startUp_sound) { startUp_sound.Stop(); }
        }
        else
        {
            if (v22_paka.hodnota == 0.285f)
            {
                engineOff = true;
                GetComponent<AudioSource>().Play();
                starting = false;
                rotationTurningOff = true;
                if (startUp_sound) { startUp_sound.Stop(); }
            }
        }
    }
}
}

/// <summary>
/// Shown only when the game isn't over or crashed, the rotor lever is below 0.35 and altitude is
/// below 10, and hidden while in FLIR. The sprite shows the engine state.
/// </summary>
public void  Update ()
{
if (!GUI_GameOver.gameOver && !helicopter_script.crashedHelicopter)
{
	if (Paka_rotor.hodnota < 0.35f && Dashboard_Gauges_Script.vyskaInt < 10)
	{
	    if (Flir_script.inFlir == false)
	    {
	        GetComponent<UnityEngine.UI.Image>().enabled = true;
	    }
	    else { GetComponent<UnityEngine.UI.Image>().enabled = false; }
			if (engineOff)
  			{
    				GetComponent<UnityEngine.UI.Image>().sprite = Off_texture;
			}
  			else
  			{
    				GetComponent<UnityEngine.UI.Image>().sprite = On_texture;
			}
	}
	else
	{
		GetComponent<UnityEngine.UI.Image>().enabled = false;
	}
}
else
{	GetComponent<UnityEngine.UI.Image>().enabled = false;}
}

	/// <summary>
	/// Plays the engine loop 90 s after being started. It must be run through StartCoroutine.
	/// </summary>
	public IEnumerator Delay()
    {
        yield return new WaitForSeconds(90f);
        engineSoundLoop.Play();
        yield return null; 
    }
}

/// <summary>
/// V-22 mode lever. current_mode selects the rotor value hodnota and the slider target tempValue.
/// </summary>
public class v22_paka : MonoBehaviour
{

    public GameObject pakaImage;
    public GameObject podkladImage;
    public GameObject podkladVyplnImage;
    public bool rotationTurningOff;
    public static bool touched;
    public float forwardForce = 1f;
    public static int current_mode;
    public float tempValue;
    public static float hodnota = 0;

public void Awake()
{
    touched = false;
    helicopter_script.crashedHelicopter = false;
    GUI_GameOver.gameOver = false;
    // Starts at 0.285, so engine_button's start-mode check passes before the first Update.
    hodnota = 0.285f;
    current_mode = 1;
}

public void Update()
{
    // 1 gives 0.285 and slider 0, 2 gives 0.35 and 0.4, 3 gives 0.412 and 0.8. Any other value
    // falls back to start mode.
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

    // Each frame the slider moves a deltaTime fraction of the remaining gap. At 60 fps from 0
    // toward 0.4 the first step is about 0.0067, so it approaches the target without snapping.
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

    // In FLIR more than 2 units above ground, the rotor angle is left alone. Otherwise it is
    // written only with the engine running and not starting, no crash, an intact main rotor and
    // fuel left.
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

/// <summary>
/// Shows a GUITexture note when entering_trigger.show_note is set, and uses tex_out once mission 28
/// is complete.
/// </summary>
public class entering_note : MonoBehaviour
{
public Texture2D tex;
public Texture2D tex_out;

public void Start()
{
   GetComponent<GUITexture>().enabled = false;
    GetComponent<GUITexture>().texture = tex;
}

public void Update()
{
if (entering_trigger.show_note == true)
{
entering_trigger.show_note = false;
if (Complete_mission_28.splneno == true)
{StartCoroutine(Delay_out());}
else{StartCoroutine(Delay());}
}

}

public IEnumerator Delay()
    {
        yield return new WaitForSeconds(2f);
       GetComponent<GUITexture>().enabled = true;
       yield return StartCoroutine(Fade(1f, 0f, 2f));
        yield return null;
        // Update cleared show_note as it started this; it is cleared again after the fade.
        entering_trigger.show_note = false;
        yield return new WaitForSeconds(2f);
        GetComponent<GUITexture>().enabled = false;
        yield return null;
    }

public IEnumerator Delay_out()
    {
        yield return new WaitForSeconds(2f);
        GetComponent<GUITexture>().texture = tex_out;
       GetComponent<GUITexture>().enabled = true;
       yield return StartCoroutine(Fade(1f, 0f, 2f));
        yield return null;
        entering_trigger.show_note = false;
        yield return new WaitForSeconds(2f);
        GetComponent<GUITexture>().enabled = false;
        yield return null;
    }

    /// <summary>
    /// speed is 0.25/duration, so t goes from 0 to 1 over 4 × duration seconds. With duration 2 the
    /// alpha fades over 8 s.
    /// </summary>
    public IEnumerator Fade(float startLevel, float endLevel, float duration)
        {
        float speed = 0.25f / duration;
    for (float t = 0.0f; t < 1.0f; t += Time.deltaTime * speed)
        {
            var color = GetComponent<GUITexture>().color;
            color.a = Mathf.Lerp(startLevel, endLevel, t);
            GetComponent<GUITexture>().color = color;
            yield return null;
        }
    }
}
}

public class entering_trigger : MonoBehaviour
{
    public static bool show_note = false;

    public void Start()
    {
        show_note = false;
    }

    public void OnTriggerEnter(Collider other)
{
    // Matches the entering object only by its name.
    if (other.gameObject.name == "Collider")
    {
        show_note = true;
    }
}
}

public class Facebook_page : MonoBehaviour
{
    private string facebookAddress ="https://www.facebook.com/sampleflightgame";
    private string facebookApp ="fb://profile/0000000000000000";

    public void OpenFacebookPage()
{
   float timeForLaunch = Time.timeSinceLevelLoad;
       
  Application.OpenURL(facebookApp);
  if(Time.timeSinceLevelLoad - timeForLaunch <= 1f)
  {
   Application.OpenURL(facebookAddress);
  }
}
}

/// <summary>
/// spotted is set when the player enters, and this trigger destroys itself 1 s later. Each
/// gun_explosion entry sets the fired flags, which clear after 8, 7, 8.5 and 9.5 s and set
/// odpocitano.
/// </summary>
public class failed_radius : MonoBehaviour
{
    public static bool spotted;
    public GameObject player;
    public static bool fired;
    public static bool fired2;
    public static bool fired3;
    public static bool fired4;
    public static bool odpocitano;

    public void Start()
    {
        spotted = false;
        fired = false;
        fired2 = false;
        fired3 = false;
        fired4 = false;
        odpocitano = false;
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject == player)
        { spotted = true;
            StartCoroutine(Delay());
        }

        if (other.gameObject.name == "gun_explosion(Clone)")
        {
            if (fired == false)
            {
                fired = true;
                StartCoroutine(AfterFire());
                print("VYBUCH !!!!!!!!!!!!!!!!!!!");
            }
            if (fired2 == false)
            {
                StartCoroutine(Wait2());
                fired2 = true;
                StartCoroutine(AfterFire2());
            }
            if (fired3 == false)
            {
                StartCoroutine(Wait3());
                fired3 = true;
                StartCoroutine(AfterFire3());
            }
            if (fired4 == false)
            {
                StartCoroutine(Wait4());
                fired4 = true;
                StartCoroutine(AfterFire4());
            }
        }
    }

    public IEnumerator Delay()
    {
        yield return new WaitForSeconds(1f);
        Destroy(gameObject);
    }

    public IEnumerator Wait2()
    {
        yield return new WaitForSeconds(0.5f);
    }

    public IEnumerator Wait3()
    {
        yield return new WaitForSeconds(0.8f);
    }

    public IEnumerator Wait4()
    {
        yield return new WaitForSeconds(1.1f);
    }

    public IEnumerator AfterFire()

    {
        yield return new WaitForSeconds(8f);
        fired = false;
        odpocitano = true;
print ("");
    }

public IEnumerator AfterFire2()
    {
        yield return new WaitForSeconds(7f);
        fired2 = false;
        odpocitano = true;
    }

    public IEnumerator AfterFire3()
    {
        yield return new WaitForSeconds(8.5f);
        fired3 = false;
        odpocitano = true;
    }

    public IEnumerator AfterFire4()
    {
        yield return new WaitForSeconds(9.5f);
        fired4 = false;
        odpocitano = true;
    }
}
