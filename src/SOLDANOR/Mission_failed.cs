/*
 * Watches per-mission failure conditions, chosen by target_waypoint.missionNr and read from static
 * flags of other scripts, and then runs a timed failure screen on this object's GUITexture and
 * AudioSource. The first failing check sets the shared missionFailed flag and starts Delay, which
 * shows the texture, makes it clickable and fades it out. Clicking the visible texture stores the
 * freeflight preference and loads the menu scene.
 */
using UnityEngine;
using System.Collections;
namespace SOLDANOR {
    public class Mission_failed : MonoBehaviour
{

    public Texture2D GUI_missionFailed;
    /// <summary>
    /// Several Complete_mission scripts check this before latching complete; only Awake resets it.
    /// </summary>
    public static bool missionFailed;
    /// <summary>
    /// True from when the failure texture appears until Delay hides it; only in that window does a
    /// click on the texture do anything.
    /// </summary>
    public bool showGUI;
    public GameObject target;

    void Awake()
    {
        useGUILayout = false;
        GetComponent<GUITexture>().enabled = false;
        missionFailed = false;
        showGUI = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (showGUI)
        {
            // HitTest compares the mouse position with the texture's screen rectangle, so only
            // clicks on the texture itself count.
            if (Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition))
            {
                missionFailed = true;

                if (GUI_guit.mission_GO != null)
                {
                    PlayerPrefs.SetInt("freeflight", 0);
                    
                }
                else {
                    PlayerPrefs.SetInt("freeflight", 1);
                }

                if (Resolution_script.lowRes == true)
                    Application.LoadLevel("temp_scene_menu");
                else
                    Application.LoadLevel("temp_scene_menu");
            }

        }
        // Every branch sets missionFailed before starting Delay, so from the next frame this block
        // is skipped and Delay runs once per failure.
        if (!missionFailed)
        {
            // Mission 2 fails when the target's renderer is switched off before the VIP landing
            // trigger has fired, so target must have a Renderer here.
            if (target_waypoint.missionNr == 2)
            {
                if (!trigger_landing_vip.splneno)
                {
                    if (!target.GetComponent<Renderer>().enabled)
                    {
                        missionFailed = true;
                        StartCoroutine(Delay());
                    }
                }



            }
            // Missions 3 and 4 fail once target is destroyed, since Unity compares destroyed
            // objects equal to null.
            if (target_waypoint.missionNr == 3)
                if (target == null)
                {
                    missionFailed = true;
                    StartCoroutine(Delay());
                }
            if (target_waypoint.missionNr == 4)
                if (target == null)
                {
                    missionFailed = true;
                    StartCoroutine(Delay());
                }
            if (target_waypoint.missionNr == 5)
            {
                if (Mission_failed_targets.friendly_fire)
                {
                    missionFailed = true;
                    StartCoroutine(Delay());
                }
            }
            if (target_waypoint.missionNr == 11)
            {
                if (City_trigger.inTrigger)
                {
                    missionFailed = true;
                    StartCoroutine(Delay());
                }
            }

            // Missions 17 to 19 fail when the first boat is lost; mission 20 fails if either of
            // its two boats is lost.
            if (target_waypoint.missionNr == 17)
            {
                if (boat_collision.boat_lost)
                {
                    missionFailed = true;
                    StartCoroutine(Delay());
                }
            }

            if (target_waypoint.missionNr == 18)
            {
                if (boat_collision.boat_lost)
                {
                    missionFailed = true;
                    StartCoroutine(Delay());
                }
            }
            if (target_waypoint.missionNr == 19)
            {
                if (boat_collision.boat_lost)
                {
                    missionFailed = true;
                    StartCoroutine(Delay());
                }
            }
            if (target_waypoint.missionNr == 20)
            {
                if (boat_collision.boat_lost || boat_collision1.boat_lost)
                {
                    missionFailed = true;
                    StartCoroutine(Delay());
                }
            }
            if (target_waypoint.missionNr == 26)
            {
                if (Mission_failed_targets.friendly_fire)
                {
                    missionFailed = true;
                    StartCoroutine(Delay());
                }
            }
            if (target_waypoint.missionNr == 28)
            {
                if (radar_trigger.spotted)
                {
                    missionFailed = true;
                    StartCoroutine(Delay());
                }
            }
            if (target_waypoint.missionNr == 33)
            {
                if (trigger_land_chinook.failed)
                {
                    missionFailed = true;
                    StartCoroutine(Delay());
                }
            }

            if (target_waypoint.missionNr == 35)
            {
                if (Start_move_iMove_on_trigger.failed)
                {
                    missionFailed = true;
                    StartCoroutine(Delay());
                }
            }
        }
    }

    /// <summary>
    /// Waits 2 s, plays the sound, shows the texture and allows clicks, fades it out, waits 7 s
    /// more, then hides it and stores mission_complete as 0. Fade(1, 0, 2) lasts about 8 s, so the
    /// screen stays clickable for roughly 15 s.
    /// </summary>
    public IEnumerator Delay() {
        yield return new WaitForSeconds(2);
        GetComponent<AudioSource>().Play();
        GetComponent<GUITexture>().enabled = true;
        GetComponent<GUITexture>().texture = GUI_missionFailed;
        showGUI = true;
        yield return StartCoroutine(Fade(1, 0, 2));
        yield return null;
        yield return new WaitForSeconds(7);
        GetComponent<GUITexture>().enabled = false;
        showGUI = false;
        PlayerPrefs.SetInt("mission_complete", 0);
        yield return null;
    }

    /// <summary>
    /// t advances by deltaTime × 0.25 / duration, so a fade lasts four times duration. For example,
    /// duration 2 gives 0.125 per second, which is 8 s to go from alpha 1 to alpha 0.
    /// </summary>
    public IEnumerator Fade(float startLevel, float endLevel, float duration)
    {
        float speed = 0.25f / duration;

        for (float t = 0.0f; t < 1.0; t += Time.deltaTime * speed)
        {
            Color nova = GetComponent<GUITexture>().color;
            nova.a = Mathf.Lerp(startLevel, endLevel, t);
            GetComponent<GUITexture>().color = nova;
            yield return null;
        }
    }
}
}
