/*
 * Drives the engine start button. Awake resets the static flags of several other scripts to a
 * state with the engine running. Engine_START toggles the engine when clicked, and Update decides
 * each frame whether the button is visible and which sprite it shows. engineOff, starting and
 * rotationTurningOff are static, so every instance shares them.
 */
using System.Collections;
using UnityEngine;
 using System.Collections.Generic; // necessary for Lists
using HelicopterCreatorProjekts;
namespace SOLDANOR
{
public class engine_button : MonoBehaviour {
public Sprite Off_texture;
public Sprite On_texture;
public static bool engineOff;
public static bool starting;
public static bool rotationTurningOff;
public AudioSource startUp_sound;
public AudioSource engineSoundLoop;

public void Awake()
{GetComponent<UnityEngine.UI.Image>().enabled = true;
GetComponent<UnityEngine.UI.Image>().sprite = On_texture;
engineOff = false;
starting = false;
rotationTurningOff = false;
        helicopter_script.crashedHelicopter = false;
        GUI_GameOver.gameOver = false;
Flir_script.inFlir = false;
        // 0.33 starts below the 0.35 limit in Update, so the button can show from the first frame
        // while vyskaInt is under 10.
        Paka_rotor.hodnota = 0.33f;

      GameObject engineStart = GameObject.Find("engStart");
    // A found engStart object replaces any startUp_sound set in the inspector; if there is none,
    // the inspector value stays.
    if (engineStart){startUp_sound = engineStart.GetComponent<AudioSource>();}
}
        
public void Engine_START()
{
// Switching is refused while in FLIR, and for a v22 it also needs v22_paka.hodnota to equal
// exactly 0.285; otherwise the click does nothing.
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
            // Turning off clears starting, raises rotationTurningOff and stops the start-up sound.
            engineOff = true;
            GetComponent<AudioSource>().Play();
            starting = false;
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

public void  Update ()
{
if (!GUI_GameOver.gameOver && !helicopter_script.crashedHelicopter)
{
	// The button shows only when Paka_rotor.hodnota is under 0.35 and vyskaInt is under 10: 0.33
	// at height 5 shows it, while 0.4 hides it.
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
	/// Once started as a coroutine, plays engineSoundLoop after a 90-second wait.
	/// </summary>
	public IEnumerator Delay()
    {
        yield return new WaitForSeconds(90f);
        engineSoundLoop.Play();
        yield return null; 
    }
}
}
