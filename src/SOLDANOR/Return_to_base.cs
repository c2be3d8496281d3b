/*
 * Each frame, Update reads static goal flags from other mission scripts, picks the branch matching
 * target_waypoint.missionNr, and starts the Delay coroutine the first time that mission's goal is
 * met while the helicopter has not crashed. Up to two notices per mission are latched by show and
 * show2, so each one starts at most once while this component lives. Both notices share one
 * GUITexture, so whichever branch assigned the texture last decides what is displayed. Delay plays
 * the AudioSource, shows the texture and runs Fade to lower its alpha. It then uses the notices
 * counter so that only the last running notice hides the texture and writes the mission_complete
 * preference. The GUITexture and AudioSource are looked up with GetComponent on every use, so both
 * must sit on this GameObject.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace SOLDANOR
{
    /// <summary>
    /// Shows the mission-complete notice once all of the current mission's goals are met. Each
    /// mission fires the first notice (show) and, for some missions, a second one (show2) at most
    /// once per load.
    /// </summary>
    public class Return_to_base : MonoBehaviour
    {
        /// <summary>
        /// Latch for the first notice. Once true, no branch in Update starts it again. Awake sets
        /// it back to false, which overrides any value set in the inspector.
        /// </summary>
        public bool show;
        public Texture2D tex;
        /// <summary>
        /// Shown by the second stage of two-stage missions. tex is used by single-notice missions
        /// and by first stages.
        /// </summary>
        public Texture2D tex_2;
        public bool show2;
        /// <summary>
        /// Counts Delay coroutines that have started but not reached their end. It starts at 0, and
        /// each Delay adds one and removes one.
        /// </summary>
        int notices;

        /// <summary>
        /// Both flags start false so each notice can fire once. The texture is hidden until Delay
        /// enables it.
        /// </summary>
        public void Awake() {
            show = false;
            show2 = false;
            // Missions 1 to 5, 7 and 8 never assign the texture themselves, so their notice shows
            // the tex set here.
            GetComponent<GUITexture>().texture = tex;
            GetComponent<GUITexture>().enabled = false;
        }

        // Update is called once per frame
        public void Update()
        {
            // Every branch also needs crashedHelicopter to be false, so a crash while a goal is
            // being met never shows the notice.
            if (target_waypoint.missionNr == 1 && target_waypoint.waypoint3_reached == true && helicopter_script.crashedHelicopter == false && show == false)
            {
                // The flag is set in the same frame that Delay starts, so on the next frame this
                // condition is already false and a second coroutine is not started.
                show = true;
                StartCoroutine(Delay());
            }
            // Missions 2 and 5 both read trigger_landing_vip.splneno. Mission 2, like missions 1,
            // 7 and 8, does not check Mission_failed.missionFailed.
            if (target_waypoint.missionNr == 2 && trigger_landing_vip.splneno == true && helicopter_script.crashedHelicopter == false && show == false)
            {
                show = true;
                StartCoroutine(Delay());
            }
            // Missions 3, 4 and 5 also require that the mission has not been marked failed. If
            // missionFailed becomes true before the goal flag is set, no notice shows.
            if (target_waypoint.missionNr == 3 && Mission_failed.missionFailed == false && most_vip.splneno == true && helicopter_script.crashedHelicopter == false && show == false)
            {
                show = true;
                StartCoroutine(Delay());
            }

            if (target_waypoint.missionNr == 4 && Mission_failed.missionFailed == false && lod_vip.splneno == true && helicopter_script.crashedHelicopter == false && show == false)
            {
                show = true;
                StartCoroutine(Delay());
            }
            if (target_waypoint.missionNr == 5 && Mission_failed.missionFailed == false && trigger_landing_vip.splneno == true && helicopter_script.crashedHelicopter == false && show == false)
            {
                show = true;
                StartCoroutine(Delay());
            }
            //mission 6
            if (target_waypoint.missionNr == 6)
            {
                // Mission 6 has two stages. The first landing shows tex and the second shows
                // tex_2. Each has its own flag, so both can show even in the same frame.
                if (Mission_failed.missionFailed == false && trigger_landing_in.splneno == true && helicopter_script.crashedHelicopter == false && show == false)
                {
                    // The texture is set before Delay starts because Delay only enables the
                    // component. If the second stage fires while the first notice is still up, the
                    // shared texture switches to tex_2.
                    GetComponent<GUITexture>().texture = tex;
                    show = true;
                    StartCoroutine(Delay());
                }
                if (Mission_failed.missionFailed == false && trigger_landing.splneno == true && helicopter_script.crashedHelicopter == false && show2 == false)
                {
                    GetComponent<GUITexture>().texture = tex_2;
                    show2 = true;
                    StartCoroutine(Delay());
                }
            }

            // Mission 7 reads waypoint2_reached, while mission 1 reads waypoint3_reached.
            if (target_waypoint.missionNr == 7 && target_waypoint.waypoint2_reached == true && helicopter_script.crashedHelicopter == false && show == false)
            {
                show = true;
                StartCoroutine(Delay());
            }
            if (target_waypoint.missionNr == 8 && Complete_mission_8.splneno == true && helicopter_script.crashedHelicopter == false && show == false)
            {
                show = true;
                StartCoroutine(Delay());
            }

            // From mission 9 on, single-notice branches assign tex explicitly, even though Awake
            // has already done so.
            if (target_waypoint.missionNr == 9 && Complete_mission_9.splneno == true && helicopter_script.crashedHelicopter == false && show == false)
            {
                GetComponent<GUITexture>().texture = tex;
                show = true;
                StartCoroutine(Delay());
            }
            //mission 10
            if (target_waypoint.missionNr == 10)
            {
                // This first stage in mission 10 does not check missionFailed, unlike the second
                // stage.
                if (trigger_landing_vip.splneno == true && helicopter_script.crashedHelicopter == false && show == false)
                {
                    GetComponent<GUITexture>().texture = tex;
                    show = true;
                    StartCoroutine(Delay());
                }
                // The second stage does not depend on the first. If Complete_mission_10.splneno is
                // set first, tex_2 can show before tex has been shown.
                if (Mission_failed.missionFailed == false && Complete_mission_10.splneno == true && helicopter_script.crashedHelicopter == false && show2 == false)
                {
                    GetComponent<GUITexture>().texture = tex_2;
                    show2 = true;
                    StartCoroutine(Delay());
                }
            }

            if (target_waypoint.missionNr == 11 && Complete_mission_11.splneno == true && helicopter_script.crashedHelicopter == false && show == false)
            {
                GetComponent<GUITexture>().texture = tex;
                show = true;
                StartCoroutine(Delay());
            }

            if (target_waypoint.missionNr == 12 && Complete_mission_12.splneno == true && helicopter_script.crashedHelicopter == false && show == false)
            {
                GetComponent<GUITexture>().texture = tex;
                show = true;
                StartCoroutine(Delay());
            }

            if (target_waypoint.missionNr == 13)
            {

                // Either of the two goals is enough for the first notice. For example, if only
                // splneno2 is true, tex shows now, and tex_2 waits until splneno1 is also true.
                if ((Complete_mission_13.splneno1 == true || Complete_mission_13.splneno2 == true) && helicopter_script.crashedHelicopter == false)
                {
                    if (show == false)
                    {
                        GetComponent<GUITexture>().texture = tex;
                        show = true;
                        StartCoroutine(Delay());
                    }
                }

                // The second notice needs both goals. If both are set in the same frame, both
                // notices start together on the one texture.
                if (Complete_mission_13.splneno1 == true && Complete_mission_13.splneno2 == true && helicopter_script.crashedHelicopter == false && show2 == false)
                {
                    GetComponent<GUITexture>().texture = tex_2;
                    show2 = true;
                    StartCoroutine(Delay());
                }

            }

            if (target_waypoint.missionNr == 14 && Complete_mission_14.splneno == true && helicopter_script.crashedHelicopter == false && show == false)
            {
                GetComponent<GUITexture>().texture = tex;
                show = true;
                StartCoroutine(Delay());
            }
            //mission 15
            if (target_waypoint.missionNr == 15)
            {
                // Mission 15 has the same two-stage shape and the same two landing triggers as
                // mission 6.
                if (Mission_failed.missionFailed == false && trigger_landing_in.splneno == true && helicopter_script.crashedHelicopter == false && show == false)
                {
                    GetComponent<GUITexture>().texture = tex;
                    show = true;
                    StartCoroutine(Delay());
                }
                if (Mission_failed.missionFailed == false && trigger_landing.splneno == true && helicopter_script.crashedHelicopter == false && show2 == false)
                {
                    GetComponent<GUITexture>().texture = tex_2;
                    show2 = true;
                    StartCoroutine(Delay());
                }
            }

            if (target_waypoint.missionNr == 16 && Complete_mission_16.splneno == true && helicopter_script.crashedHelicopter == false && show == false)
            {
                GetComponent<GUITexture>().texture = tex;
                show = true;
                StartCoroutine(Delay());
            }
            //mission 17
            if (target_waypoint.missionNr == 17)
            {
                // Missions 17, 18 and 19 use the same two triggers. The second stage reads
                // Boat_trigger_2.inTrigger and not a completion flag, so it depends on where the
                // player currently is.
                if (Mission_failed.missionFailed == false && Boat_trigger_1.splneno == true && helicopter_script.crashedHelicopter == false && show == false)
                {
                    GetComponent<GUITexture>().texture = tex;
                    show = true;
                    StartCoroutine(Delay());
                }
                // Because show2 stays true after the first entry, leaving and re-entering the
                // trigger does not show the notice again. This check does not need Boat_trigger_1,
                // so entering it first can show tex_2 before tex.
                if (Mission_failed.missionFailed == false && Boat_trigger_2.inTrigger == true && helicopter_script.crashedHelicopter == false && show2 == false)
                {
                    GetComponent<GUITexture>().texture = tex_2;
                    show2 = true;
                    StartCoroutine(Delay());
                }
            }

            //mission 18
            if (target_waypoint.missionNr == 18)
            {
                // Mission 18 repeats mission 17's conditions exactly.
                if (Mission_failed.missionFailed == false && Boat_trigger_1.splneno == true && helicopter_script.crashedHelicopter == false && show == false)
                {
                    GetComponent<GUITexture>().texture = tex;
                    show = true;
                    StartCoroutine(Delay());
                }
                if (Mission_failed.missionFailed == false && Boat_trigger_2.inTrigger == true && helicopter_script.crashedHelicopter == false && show2 == false)
                {
                    GetComponent<GUITexture>().texture = tex_2;
                    show2 = true;
                    StartCoroutine(Delay());
                }
            }

            //mission 19
            if (target_waypoint.missionNr == 19)
            {
                if (Mission_failed.missionFailed == false && Boat_trigger_1.splneno == true && helicopter_script.crashedHelicopter == false && show == false)
                {
                    GetComponent<GUITexture>().texture = tex;
                    show = true;
                    StartCoroutine(Delay());
                }
                if (Mission_failed.missionFailed == false && Boat_trigger_2.inTrigger == true && helicopter_script.crashedHelicopter == false && show2 == false)
                {
                    GetComponent<GUITexture>().texture = tex_2;
                    show2 = true;
                    StartCoroutine(Delay());
                }
            }

            if (target_waypoint.missionNr == 20)
            {
                // The two goals are checked independently, so they can complete in either order.
                // Each one shows its own texture as soon as its own flag is set.
                if (Mission_failed.missionFailed == false && Complete_mission_20.splneno1 == true && helicopter_script.crashedHelicopter == false && show == false)
                {
                    GetComponent<GUITexture>().texture = tex;
                    show = true;
                    StartCoroutine(Delay());
                }
                if (Mission_failed.missionFailed == false && Complete_mission_20.splneno2 == true && helicopter_script.crashedHelicopter == false && show2 == false)
                {
                    GetComponent<GUITexture>().texture = tex_2;
                    show2 = true;
                    StartCoroutine(Delay());
                }
            }
            //mission 21
            if (target_waypoint.missionNr == 21)
            {
                // Mission 21 reads its own pair of triggers, with the _21 suffix, instead of the
                // shared ones used by missions 6 and 15.
                if (Mission_failed.missionFailed == false && trigger_landing_in_21.splneno == true && helicopter_script.crashedHelicopter == false && show == false)
                {
                    GetComponent<GUITexture>().texture = tex;
                    show = true;
                    StartCoroutine(Delay());
                }
                if (Mission_failed.missionFailed == false && trigger_landing_21.splneno == true && helicopter_script.crashedHelicopter == false && show2 == false)
                {
                    GetComponent<GUITexture>().texture = tex_2;
                    show2 = true;
                    StartCoroutine(Delay());
                }
            }

            if (target_waypoint.missionNr == 22 && Complete_mission_22.splneno == true && helicopter_script.crashedHelicopter == false && show == false)
            {
                GetComponent<GUITexture>().texture = tex;
                show = true;
                StartCoroutine(Delay());
            }

            if (target_waypoint.missionNr == 23)
            {
                // Mission 23 does not check Mission_failed.missionFailed in either stage.
                if (Complete_mission_23.splneno1 == true && helicopter_script.crashedHelicopter == false && show == false)
                {
                    GetComponent<GUITexture>().texture = tex;
                    show = true;
                    StartCoroutine(Delay());
                }

                // The second stage needs splneno1 as well, so it can never show before the first
                // stage's conditions are met.
                if (Complete_mission_23.splneno1 == true && Complete_mission_23.splneno2 == true && helicopter_script.crashedHelicopter == false && show2 == false)
                {
                    GetComponent<GUITexture>().texture = tex_2;
                    show2 = true;
                    StartCoroutine(Delay());
                }
            }
            if (target_waypoint.missionNr == 24 && Complete_mission_24.splneno == true && helicopter_script.crashedHelicopter == false && show == false)
            {
                GetComponent<GUITexture>().texture = tex;
                show = true;
                StartCoroutine(Delay());
            }
            //mission 25
            if (target_waypoint.missionNr == 25)
            {
                if (Complete_mission_25.splneno1 == true && helicopter_script.crashedHelicopter == false && show == false)
                {
                    GetComponent<GUITexture>().texture = tex;
                    // Reaching the first goal of mission 25 also starts two scripted movements,
                    // once, because show guards this block.
                    Start_move_iMove.spustit = true;
                    Start_move_iMove2.spustit = true;
                    show = true;
                    StartCoroutine(Delay());
                }

                if (Complete_mission_25.splneno1 == true && Complete_mission_25.splneno2 == true && helicopter_script.crashedHelicopter == false && show2 == false)
                {
                    GetComponent<GUITexture>().texture = tex_2;
                    show2 = true;
                    StartCoroutine(Delay());
                }
            }

            //mission 26
            if (target_waypoint.missionNr == 26 && Complete_mission_26.splneno == true && helicopter_script.crashedHelicopter == false && show == false)
            {
                GetComponent<GUITexture>().texture = tex;
                show = true;
                StartCoroutine(Delay());
            }

            //mission 27
            if (target_waypoint.missionNr == 27)
            {
                if (Complete_mission_27.splneno == true && helicopter_script.crashedHelicopter == false && show == false)
                {
                    GetComponent<GUITexture>().texture = tex;
                    show = true;
                    StartCoroutine(Delay());
                }

                // The second notice requires both the VIP landing trigger and
                // Complete_mission_27.splneno. Because the second flag alone already fires the
                // first notice, tex_2 never shows without tex.
                if (trigger_landing_vip.splneno == true && Complete_mission_27.splneno == true && helicopter_script.crashedHelicopter == false && show2 == false)
                {
                    GetComponent<GUITexture>().texture = tex_2;
                    show2 = true;
                    StartCoroutine(Delay());
                }
            }
            //mission 28
            if (target_waypoint.missionNr == 28 && Complete_mission_28.splneno == true && helicopter_script.crashedHelicopter == false && show == false)
            {
                GetComponent<GUITexture>().texture = tex;
                show = true;
                StartCoroutine(Delay());
            }
            // There is no branch for missionNr 29, for values above 35 or for values below 1. For
            // those values Update starts nothing and no notice appears.
            if (target_waypoint.missionNr == 30 && trigger_landing_in_30.splneno == true && helicopter_script.crashedHelicopter == false && show == false)
            {
                GetComponent<GUITexture>().texture = tex;
                show = true;
                StartCoroutine(Delay());
            }


            //mission 31
            if (target_waypoint.missionNr == 31)
            {
                // Mission 31's first stage reads shownote instead of splneno.
                if (Mission_failed.missionFailed == false && trigger_landing_in_31.shownote == true && helicopter_script.crashedHelicopter == false && show == false)
                {
                    GetComponent<GUITexture>().texture = tex;
                    show = true;
                    StartCoroutine(Delay());
                }

                if (Mission_failed.missionFailed == false && Complete_mission_31.splneno == true && helicopter_script.crashedHelicopter == false && show2 == false)
                {
                    GetComponent<GUITexture>().texture = tex_2;
                    show2 = true;
                    StartCoroutine(Delay());
                }

            }

            //mission 32
            if (target_waypoint.missionNr == 32)
            {
                // Mission 32 uses the same two-stage shape as mission 27, again gated on
                // trigger_landing_vip.splneno.
                if (Complete_mission_32.splneno == true && helicopter_script.crashedHelicopter == false && show == false)
                {
                    GetComponent<GUITexture>().texture = tex;
                    show = true;
                    StartCoroutine(Delay());
                }

                if (trigger_landing_vip.splneno == true && Complete_mission_32.splneno == true && helicopter_script.crashedHelicopter == false && show2 == false)
                {
                    GetComponent<GUITexture>().texture = tex_2;
                    show2 = true;
                    StartCoroutine(Delay());
                }
            }
            //mission 33
            if (target_waypoint.missionNr == 33)
            {
                if (Complete_mission_33.splneno == true && helicopter_script.crashedHelicopter == false && show == false)
                {
                    GetComponent<GUITexture>().texture = tex;
                    show = true;
                    StartCoroutine(Delay());
                }

                // Mission 33's second stage needs the landing trigger's safe flag as well as
                // mission completion.
                if (trigger_land_chinook.safe == true && Complete_mission_33.splneno == true && helicopter_script.crashedHelicopter == false && show2 == false)
                {
                    GetComponent<GUITexture>().texture = tex_2;
                    show2 = true;
                    StartCoroutine(Delay());
                }
            }

            //mission 34
            if (target_waypoint.missionNr == 34)
            {
                // Mission 34 reads Boat_trigger_2.splneno, where missions 17 to 19 read
                // Boat_trigger_2.inTrigger. The second notice needs both boat flags.
                if (Boat_trigger_1.splneno == true && helicopter_script.crashedHelicopter == false && show == false)
                {
                    GetComponent<GUITexture>().texture = tex;
                    show = true;
                    StartCoroutine(Delay());
                }

                if (Boat_trigger_1.splneno == true && Boat_trigger_2.splneno == true && helicopter_script.crashedHelicopter == false && show2 == false)
                {
                    GetComponent<GUITexture>().texture = tex_2;
                    show2 = true;
                    StartCoroutine(Delay());
                }
            }

            //mission 35
            if (target_waypoint.missionNr == 35)
            {
                // Mission 35's first notice fires when trigger_start_move is entered. That trigger
                // destroys itself, but its static flag stays true.
                if (trigger_start_move.splneno == true && helicopter_script.crashedHelicopter == false && show == false)
                {
                    GetComponent<GUITexture>().texture = tex;
                    show = true;
                    StartCoroutine(Delay());
                }

                // The second stage checks missionFailed, but the first stage does not.
                if (Complete_mission_35.splneno == true && Mission_failed.missionFailed == false && helicopter_script.crashedHelicopter == false && show2 == false)
                {
                    GetComponent<GUITexture>().texture = tex_2;
                    show2 = true;
                    StartCoroutine(Delay());
                }
            }
        }

        /// <summary>
        /// Timing: a 2 s wait, then sound and display, about an 8 s fade, then 7 s more before
        /// hiding. That is about 17 s in all, plus frame slack.
        /// </summary>
        public IEnumerator Delay()
        {

            // The count rises before the first wait, so a notice started in a later frame is
            // already counted while an earlier one is still running. For example, if mission 6's
            // two stages fire together, notices becomes 2.
            notices++;
            yield return new WaitForSeconds(2f);
            // Each notice calls Play on the same AudioSource, so two notices in the same frame
            // share one sound source.
            GetComponent<AudioSource>().Play();
            // When two notices overlap, both Fade loops write the alpha each frame.
            GetComponent<GUITexture>().enabled = true;
            // The fade runs to completion before the hold timer starts.
            yield return StartCoroutine(Fade(1f, 0f, 2.0f));
            // Waits one extra frame after the fade ends before the hold starts.
            yield return null;

            // After the fade the alpha is close to 0, so for these 7 s the component stays enabled
            // but is nearly transparent.
            yield return new WaitForSeconds(7);
            // Only the last notice still running hides the texture and resets the mission_complete
            // preference, so a first-stage notice does not cut a second one short.
            if (--notices == 0)
            {
                GetComponent<GUITexture>().enabled = false;
                // This is the only write to the mission_complete key in this class, and it always
                // writes 0.
                PlayerPrefs.SetInt("mission_complete", 0);
            }
            yield return null;
        }

        /// <summary>
        /// Drives the GUITexture alpha from startLevel toward endLevel, one step per frame. Delay
        /// waits for it to finish before moving on.
        /// </summary>
        public IEnumerator Fade(float startLevel, float endLevel, float duration)
        {
            // Progress t rises by deltaTime * 0.25 / duration, so duration 2 takes 8 s, not 2 s,
            // to go from alpha 1 to 0.
            float speed = 0.25f / duration;

            // The loop stops just before t reaches 1, so the final alpha is near endLevel but
            // never set to it exactly.
            for (float t = 0.0f; t < 1.0f; t += Time.deltaTime * speed)
            {
                // The current colour is read every frame, so only the alpha changes and the RGB
                // values set elsewhere are kept.
                Color color = GetComponent<GUITexture>().color;
                // The first pass, with t at 0, sets alpha to startLevel, so each notice begins
                // fully opaque. Halfway through, at about 4 s, t is 0.5 and the alpha is 0.5.
                color.a = Mathf.Lerp(startLevel, endLevel, t);
                GetComponent<GUITexture>().color = color;
                // Yields once per frame, so the alpha updates each frame and the next t step uses
                // that frame's deltaTime.
                yield return null;
            }
        }
    }
}
