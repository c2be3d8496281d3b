/*
 * Places one HUD marker over the current mission's active waypoint. Start turns the loaded scene
 * name into a static mission number and sets flags on other classes, while Awake resets the shared
 * waypoint progress to the first waypoint. Each frame, unless the helicopter has crashed, Update
 * picks a target Transform from the mission number, the stage counter and the reached flags, and
 * projects it into the private screenPos through either the main camera or the cockpit camera.
 * OnGUI then draws a 30-pixel texture at screenPos, chosen by HUD colour, until a mission-complete
 * or mission-failed flag is set. The static fields are public and survive scene loads, so they are
 * set up again only when this component's Awake and Start run in a newly loaded scene.
 */
using UnityEngine;

namespace SOLDANOR
{
    /// <summary>
    /// Unity calls Awake, then Start, then Update once per frame and OnGUI once per GUI event. The
    /// state below relies on that order: waypoint progress is reset before the mission number is
    /// read from the scene name, and both are in place before the first projection.
    /// </summary>
    public class target_waypoint : MonoBehaviour
    {

        /// <summary>
        /// First waypoint. target through target5 are assigned in the inspector. Every one that a
        /// mission's block can reach must be set, because Update reads .position with no null test,
        /// and an unassigned Transform throws there.
        /// </summary>
        public Transform target;
        /// <summary>
        /// Projected at stage 2, once waypoint1_reached is true and waypoint_nr is 2. Every mission
        /// block in Update has this branch.
        /// </summary>
        public Transform target2;
        /// <summary>
        /// Projected at stage 3, after waypoint2_reached is set and waypoint_nr is 3. Mission 9's
        /// block has no such branch, so a scene for that mission can leave it unassigned.
        /// </summary>
        public Transform target3;
        /// <summary>
        /// Projected at stage 4, after waypoint3_reached with waypoint_nr 4. The blocks for
        /// missions 9, 16, 22 and 35 stop before this stage.
        /// </summary>
        public Transform target4;
        /// <summary>
        /// Projected only by the blocks for missions 20, 23, 25, 26 and 31, after waypoint4_reached
        /// with waypoint_nr 5.
        /// </summary>
        public Transform target5;
        /// <summary>
        /// Marker image used when HUD_color.hudColor is 1.
        /// </summary>
        public Texture aTexture;
        /// <summary>
        /// Marker image used when HUD_color.hudColor is 2.
        /// </summary>
        public Texture bTexture;
        /// <summary>
        /// Marker image for every other hudColor value, so an unexpected value such as 0 or 7 still
        /// draws a marker.
        /// </summary>
        public Texture cTexture;
        /// <summary>
        /// Projection camera while Flir_script.inCockpit is set and inThird is not. It is called
        /// directly, so it must be assigned in any scene where the cockpit view can be active, or
        /// the cockpit branches throw.
        /// </summary>
        public Camera CockpitCamera;
        /// <summary>
        /// Last projected position: x and y are pixels from the bottom-left of the screen, and z is
        /// the distance in world units in front of the camera (negative when the point is behind
        /// it). Only Update writes it and OnGUI reads it. When no branch assigns it, for example
        /// after a crash or with neither view flag set, it keeps its previous value and OnGUI keeps
        /// drawing there.
        /// </summary>
        private Vector3 screenPos;
        /// <summary>
        /// Pixels by which the marker is raised in OnGUI. The rect's top edge is Screen.height -
        /// screenPos.y - yOffset, so the default of 20 puts the icon's top edge 20 pixels above the
        /// projected point.
        /// </summary>
        public int yOffset = 20;
        public int xOffset = 20;
        /// <summary>
        /// Progress flags, one per waypoint. They are public and static, so any class can set them
        /// and they survive scene loads; Awake clears them in each scene that has this component.
        /// Update pairs this flag with waypoint_nr 2 to select target2.
        /// </summary>
        public static bool waypoint1_reached = false;
        /// <summary>
        /// Paired with waypoint_nr 3 to select target3. The stage 3 test does not look at
        /// waypoint1_reached.
        /// </summary>
        public static bool waypoint2_reached = false;
        /// <summary>
        /// Paired with waypoint_nr 4 to select target4.
        /// </summary>
        public static bool waypoint3_reached = false;
        /// <summary>
        /// Paired with waypoint_nr 5 to select target5, in the five-waypoint blocks only.
        /// </summary>
        public static bool waypoint4_reached = false;
        public static bool waypoint5_reached = false;
        /// <summary>
        /// Stage counter that must agree with the matching reached flag: stage n (2 to 5) shows
        /// target n only when the flag for waypoint n-1 is also true. Awake sets it to 1 and Update
        /// only reads it. Example: waypoint_nr 3 with waypoint2_reached true selects target3.
        /// Waypoint_nr 3 with waypoint2_reached false matches no stage and drops to that mission's
        /// fallback.
        /// </summary>
        public static int waypoint_nr;
        /// <summary>
        /// Mission index from 0 to 35, taken from the scene name in Start; it decides which block
        /// of Update runs. Awake does not reset it. In a scene whose name matches none of Start's
        /// tests, it keeps the value from the last recognised scene (0 before any), and Update runs
        /// that mission's block.
        /// </summary>
        public static int missionNr;

        /// <summary>
        /// Maps the loaded scene name to missionNr and sets Flir_script.Apache for that mission.
        /// Each test is a separate if, so all 36 comparisons run, but the names are distinct, so at
        /// most one body runs. A plain name such as mission7 and the same name with the LO_ prefix
        /// give the same number and flag. Because this runs after Awake, missionNr still holds the
        /// previous scene's value during any Awake in this scene.
        /// </summary>
        public void Start()
        {
            // mission0 and LO_mission0 select block 0 in Update, which follows target to target4
            // with the plain fallback. Apache is cleared.
            if (Application.loadedLevelName == "mission0" || Application.loadedLevelName == "LO_mission0")
            {
                missionNr = 0;
                // Every matching branch writes Apache, so a value left by an earlier mission scene
                // is replaced whenever the scene name is recognised.
                Flir_script.Apache = false;
            }
            // mission1 or LO_mission1 selects block 1, with four waypoints and the plain fallback.
            // Apache is cleared.
            if (Application.loadedLevelName == "mission1" || Application.loadedLevelName == "LO_mission1")
            {
                missionNr = 1;
                Flir_script.Apache = false;
            }
            // mission2 or LO_mission2 selects block 2, with four waypoints. Apache is cleared.
            if (Application.loadedLevelName == "mission2" || Application.loadedLevelName == "LO_mission2")
            {
                missionNr = 2;
                Flir_script.Apache = false;
            }
            // mission3 or LO_mission3 is the first mission here that sets Apache to true. Block 3
            // still uses four waypoints and the plain fallback.
            if (Application.loadedLevelName == "mission3" || Application.loadedLevelName == "LO_mission3")
            {
                missionNr = 3;
                Flir_script.Apache = true;
            }
            // mission4 or LO_mission4 selects block 4. Apache is cleared.
            if (Application.loadedLevelName == "mission4" || Application.loadedLevelName == "LO_mission4")
            {
                missionNr = 4;
                Flir_script.Apache = false;
            }
            // mission5 or LO_mission5 selects block 5, whose condition repeats the crash test.
            // Apache is cleared.
            if (Application.loadedLevelName == "mission5" || Application.loadedLevelName == "LO_mission5")
            {
                missionNr = 5;
                Flir_script.Apache = false;
            }
            // mission6 or LO_mission6 selects block 6, the first one whose fallback is limited to
            // the time before waypoint 1 is reached. Apache is cleared.
            if (Application.loadedLevelName == "mission6" || Application.loadedLevelName == "LO_mission6")
            {
                missionNr = 6;
                Flir_script.Apache = false;
            }
            // mission7 or LO_mission7 selects block 7, where each projection also checks the crash
            // flag. Apache is cleared.
            if (Application.loadedLevelName == "mission7" || Application.loadedLevelName == "LO_mission7")
            {
                missionNr = 7;
                Flir_script.Apache = false;
            }
           
            // mission8 or LO_mission8 selects block 8, with four waypoints and the plain fallback.
            // Apache is cleared.
            if (Application.loadedLevelName == "mission8" || Application.loadedLevelName == "LO_mission8")
            {
                missionNr = 8;
                Flir_script.Apache = false;
            }
            // mission9 or LO_mission9 selects block 9, which uses only target and target2. Apache
            // is cleared.
            if (Application.loadedLevelName == "mission9" || Application.loadedLevelName == "LO_mission9")
            {
                missionNr = 9;
                Flir_script.Apache = false;
            }
            // mission10 or LO_mission10 selects block 10, and Apache is cleared. The test compares
            // whole names, so mission1 does not also match mission10 or mission11.
            if (Application.loadedLevelName == "mission10" || Application.loadedLevelName == "LO_mission10")
            {
                missionNr = 10;
                Flir_script.Apache = false;
            }
            // mission11 or LO_mission11 sets Apache to true. Block 11 has four waypoints and the
            // plain fallback.
            if (Application.loadedLevelName == "mission11" || Application.loadedLevelName == "LO_mission11")
            {
                missionNr = 11;
                Flir_script.Apache = true;
            }
            // mission12 or LO_mission12 selects block 12. Apache is cleared.
            if (Application.loadedLevelName == "mission12" || Application.loadedLevelName == "LO_mission12")
            {
                missionNr = 12;
                Flir_script.Apache = false;
            }
            // mission13 or LO_mission13 sets Apache to true and selects block 13.
            if (Application.loadedLevelName == "mission13" || Application.loadedLevelName == "LO_mission13")
            {
                missionNr = 13;
                Flir_script.Apache = true;
            }
            // mission14 or LO_mission14 sets Apache to true and selects block 14, whose stage 4
            // needs target4.
            if (Application.loadedLevelName == "mission14" || Application.loadedLevelName == "LO_mission14")
            {
                missionNr = 14;
                Flir_script.Apache = true;
            }
            // mission15 or LO_mission15 selects block 15, which has the wrapped fallback. Apache
            // is cleared.
            if (Application.loadedLevelName == "mission15" || Application.loadedLevelName == "LO_mission15")
            {
                missionNr = 15;
                Flir_script.Apache = false;
            }
            // mission16 or LO_mission16 sets Apache to true. Block 16 has only three waypoints.
            if (Application.loadedLevelName == "mission16" || Application.loadedLevelName == "LO_mission16")
            {
                missionNr = 16;
                Flir_script.Apache = true;
            }
            // mission17 or LO_mission17 selects block 17, with four waypoints and the wrapped
            // fallback. Apache is cleared.
            if (Application.loadedLevelName == "mission17" || Application.loadedLevelName == "LO_mission17")
            {
                missionNr = 17;
                Flir_script.Apache = false;
            }
            // mission18 or LO_mission18 selects block 18. Apache is cleared.
            if (Application.loadedLevelName == "mission18" || Application.loadedLevelName == "LO_mission18")
            {
                missionNr = 18;
                Flir_script.Apache = false;
            }
            // mission19 or LO_mission19 selects block 19. Apache is cleared.
            if (Application.loadedLevelName == "mission19" || Application.loadedLevelName == "LO_mission19")
            {
                missionNr = 19;
                Flir_script.Apache = false;
            }
            // mission20 or LO_mission20 selects the first five-waypoint block, so this scene needs
            // target5 assigned. Apache is cleared.
            if (Application.loadedLevelName == "mission20" || Application.loadedLevelName == "LO_mission20")
            {
                missionNr = 20;
                Flir_script.Apache = false;
            }
            // mission21 or LO_mission21 selects block 21, with four waypoints. Apache is cleared.
            if (Application.loadedLevelName == "mission21" || Application.loadedLevelName == "LO_mission21")
            {
                missionNr = 21;
                Flir_script.Apache = false;
            }
            // mission22 or LO_mission22 sets Apache to true. Block 22 has three waypoints, like
            // block 16.
            if (Application.loadedLevelName == "mission22" || Application.loadedLevelName == "LO_mission22")
            {
                missionNr = 22;
                Flir_script.Apache = true;
            }
            // mission23 or LO_mission23 sets Apache to true and selects a five-waypoint block.
            if (Application.loadedLevelName == "mission23" || Application.loadedLevelName == "LO_mission23")
            {
                missionNr = 23;
                Flir_script.Apache = true;
            }
            // mission24 or LO_mission24 sets Apache to true and also writes the three
            // GUI_target_switch marks.
            if (Application.loadedLevelName == "mission24" || Application.loadedLevelName == "LO_mission24")
            {
                missionNr = 24;
                Flir_script.Apache = true;
                // Mission 24 starts with all three marks cleared. Every scene other than 24 and 25
                // leaves the marks at whatever value they already hold, since they are static.
                GUI_target_switch.target1_marked = false;
                GUI_target_switch.target2_marked = false;
                GUI_target_switch.target3_marked = false;
            }
            // mission25 or LO_mission25 sets Apache to true and selects a five-waypoint block.
            if (Application.loadedLevelName == "mission25" || Application.loadedLevelName == "LO_mission25")
            {
                missionNr = 25;
                Flir_script.Apache = true;
                // Mission 25 starts with all three marks set, the opposite of mission 24.
                GUI_target_switch.target1_marked = true;
                GUI_target_switch.target2_marked = true;
                GUI_target_switch.target3_marked = true;
            }
            // mission26 or LO_mission26 sets Apache to true and selects a five-waypoint block.
            if (Application.loadedLevelName == "mission26" || Application.loadedLevelName == "LO_mission26")
            {
                missionNr = 26;
                Flir_script.Apache = true;
            }
            // mission27 or LO_mission27 selects block 27, where the plain fallback returns. Apache
            // is cleared.
            if (Application.loadedLevelName == "mission27" || Application.loadedLevelName == "LO_mission27")
            {
                missionNr = 27;
                Flir_script.Apache = false;
            }
            // mission28 or LO_mission28 selects block 28, with four waypoints and the plain
            // fallback. Apache is cleared.
            if (Application.loadedLevelName == "mission28" || Application.loadedLevelName == "LO_mission28")
            {
                missionNr = 28;
                Flir_script.Apache = false;
            }
            // mission29 or LO_mission29 selects block 29. Apache is cleared.
            if (Application.loadedLevelName == "mission29" || Application.loadedLevelName == "LO_mission29")
            {
                missionNr = 29;
                Flir_script.Apache = false;
            }
            // mission30 or LO_mission30 selects block 30. Apache is cleared.
            if (Application.loadedLevelName == "mission30" || Application.loadedLevelName == "LO_mission30")
            {
                missionNr = 30;
                Flir_script.Apache = false;
            }
            // mission31 or LO_mission31 selects block 31, with five waypoints and the wrapped
            // fallback. Apache is cleared.
            if (Application.loadedLevelName == "mission31" || Application.loadedLevelName == "LO_mission31")
            {
                missionNr = 31;
                Flir_script.Apache = false;
            }
            // mission32 or LO_mission32 selects block 32, with four waypoints and the plain
            // fallback. Apache is cleared.
            if (Application.loadedLevelName == "mission32" || Application.loadedLevelName == "LO_mission32")
            {
                missionNr = 32;
                Flir_script.Apache = false;
            }
            // mission33 or LO_mission33 selects block 33. Apache is cleared.
            if (Application.loadedLevelName == "mission33" || Application.loadedLevelName == "LO_mission33")
            {
                missionNr = 33;
                Flir_script.Apache = false;
            }
            // mission34 or LO_mission34 selects block 34. Apache is cleared.
            if (Application.loadedLevelName == "mission34" || Application.loadedLevelName == "LO_mission34")
            {
                missionNr = 34;
                Flir_script.Apache = false;
            }
            // mission35 or LO_mission35 selects block 35, with three waypoints and the plain
            // fallback. A scene whose name matches none of these tests changes neither missionNr
            // nor Apache.
            if (Application.loadedLevelName == "mission35" || Application.loadedLevelName == "LO_mission35")
            {
                missionNr = 35;
                Flir_script.Apache = false;
            }
            
        }
        /// <summary>
        /// Runs before Start and before any Update, so a new mission scene begins at waypoint 1
        /// even if the previous scene left later stages set. It does not touch missionNr, which
        /// Start sets afterwards.
        /// </summary>
        public void Awake()
        {
            // Turns off the GUI layout pass for this component. OnGUI uses only fixed rects with
            // GUI.DrawTexture and no GUILayout calls, so the layout event is not needed.
            useGUILayout = false;
            // All five flags are cleared together. A flag left set from the last scene would let
            // its stage branch match as soon as waypoint_nr reaches that number, skipping the real
            // progress check.
            waypoint1_reached = false;
            waypoint2_reached = false;
            waypoint3_reached = false;
            waypoint4_reached = false;
            waypoint5_reached = false;
            // Stage 1 is shown by the fallback branch at the end of each mission block, not by a
            // stage test.
            waypoint_nr = 1;

        }

        /// <summary>
        /// Recomputes screenPos once per frame. While helicopter_script.crashedHelicopter is true
        /// it does nothing. Otherwise it runs the block whose missionNr matches. Inside, an else-if
        /// chain tests stages from 2 upward, each needing the previous reached flag and the
        /// matching waypoint_nr, and ends with a fallback for the first waypoint. Each branch
        /// projects through Camera.main when Flir_script.inThird is set, or else through
        /// CockpitCamera when inCockpit is set.
        /// </summary>
        public void Update()
        {
            // The crash flag gates every mission block. While it is true, screenPos stays at its
            // last value, and OnGUI keeps drawing the marker there unless a mission end flag is
            // set.
            if(!helicopter_script.crashedHelicopter)
            {
                // Mission 0 block: four waypoints tested from stage 2 up, then a fallback for the
                // first one. Trace with waypoint1_reached and waypoint2_reached true, waypoint_nr
                // 3, in third person: the stage 2 test fails on the counter, the stage 3 test
                // matches, and Camera.main projects target3.
                if (missionNr == 0)
                {
                    // Each stage test needs both its flag and the counter. If waypoint1_reached
                    // becomes true while the counter still reads 1, this test fails and the
                    // fallback keeps showing target.
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        // inThird is tested before inCockpit, so the main camera wins if both are
                        // set. With neither set, this branch writes nothing and screenPos keeps
                        // its previous value.
                        if(Flir_script.inThird == true)
                        {
                            // Camera.main is the first enabled camera tagged MainCamera, and is
                            // null when there is none, in which case this call throws.
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            // WorldToScreenPoint uses this camera's own viewport and projection,
                            // so the result matches what the cockpit camera renders rather than
                            // the main view.
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target3.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (waypoint3_reached == true && waypoint_nr == 4)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target4.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
                        }
                    }
                    else if (Flir_script.inThird == true && waypoint_nr == 1)
                    {
                        screenPos = Camera.main.WorldToScreenPoint(target.position);
                    }
                    else if (Flir_script.inCockpit == true)
                    {
                        screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                    }
                }

                // Mission 1 uses the same four-stage chain and plain fallback as mission 0.
                // Example in cockpit view with waypoint1_reached true and waypoint_nr 2: the first
                // branch matches, inThird is false, and CockpitCamera projects target2.
                if (missionNr == 1)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target3.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (waypoint3_reached == true && waypoint_nr == 4)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target4.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
                        }
                    }
                    else if (Flir_script.inThird == true && waypoint_nr == 1)
                    {
                        screenPos = Camera.main.WorldToScreenPoint(target.position);
                    }
                    else if (Flir_script.inCockpit == true)
                    {
                        screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                    }
                }
                // Mission 2: four stages and the plain fallback. Trace with waypoint2_reached and
                // waypoint3_reached both true and waypoint_nr 3: stage 3 matches, so target3 stays
                // on screen until the counter moves to 4.
                if (missionNr == 2)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target3.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (waypoint3_reached == true && waypoint_nr == 4)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target4.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
                        }
                    }
                    else if (Flir_script.inThird == true && waypoint_nr == 1)
                    {
                        screenPos = Camera.main.WorldToScreenPoint(target.position);
                    }
                    else if (Flir_script.inCockpit == true)
                    {
                        screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                    }
                }
                // Mission 3 (Start sets Apache for it) runs the same four-stage chain with the
                // plain fallback. The Apache flag plays no part in which target is projected here.
                if (missionNr == 3)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target3.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (waypoint3_reached == true && waypoint_nr == 4)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target4.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
                        }
                    }
                    else if (Flir_script.inThird == true && waypoint_nr == 1)
                    {
                        screenPos = Camera.main.WorldToScreenPoint(target.position);
                    }
                    else if (Flir_script.inCockpit == true)
                    {
                        screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                    }
                }
                // Mission 4: four stages and the plain fallback. Trace past the last stage:
                // waypoint_nr 5 in cockpit view fails every stage test, inThird is false, and the
                // cockpit fallback projects target. The same state in third person writes nothing.
                if (missionNr == 4)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target3.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (waypoint3_reached == true && waypoint_nr == 4)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target4.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
                        }
                    }
                    else if (Flir_script.inThird == true && waypoint_nr == 1)
                    {
                        screenPos = Camera.main.WorldToScreenPoint(target.position);
                    }
                    else if (Flir_script.inCockpit == true)
                    {
                        screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                    }
                }
                // Mission 5's block repeats the crash test already made at the top of Update, so
                // it runs under the same condition as the others. Inside is the four-stage chain
                // with the plain fallback.
                if (missionNr == 5 && !helicopter_script.crashedHelicopter)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target3.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (waypoint3_reached == true && waypoint_nr == 4)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target4.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
                        }
                    }
                    else if (Flir_script.inThird == true && waypoint_nr == 1)
                    {
                        screenPos = Camera.main.WorldToScreenPoint(target.position);
                    }
                    else if (Flir_script.inCockpit == true)
                    {
                        screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                    }
                }
                // Mission 6: four stages, but the fallback is wrapped in waypoint1_reached ==
                // false. Once the first waypoint is reached, any state matching no stage, such as
                // waypoint_nr 1 or 5, projects nothing in either view, and screenPos keeps its
                // last value.
                if (missionNr == 6)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target3.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (waypoint3_reached == true && waypoint_nr == 4)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target4.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
                        }
                    }
                    else if (waypoint1_reached == false)
    		        {
    		                // Third person still needs waypoint_nr 1 inside the wrapper.
    		                if (Flir_script.inThird == true && waypoint_nr == 1)
                            {
                                if (!helicopter_script.crashedHelicopter)
                                {
                                    screenPos = Camera.main.WorldToScreenPoint(target.position);
                                } 
                            }
    		                else if (Flir_script.inCockpit == true && !helicopter_script.crashedHelicopter)
                            {
                                screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                            }
                    }
                }
                // Mission 7: four stages and the plain fallback. Every projection also requires
                // crashedHelicopter to be false, the same condition that gates all of Update.
                if (missionNr == 7)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            if (!helicopter_script.crashedHelicopter)
                            {
                                screenPos = Camera.main.WorldToScreenPoint(target2.position);
                            }
                        }
                        else if (Flir_script.inCockpit == true && !helicopter_script.crashedHelicopter)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            if (!helicopter_script.crashedHelicopter)
                            {
                                screenPos = Camera.main.WorldToScreenPoint(target3.position);
                            }
                        }
                        else if (Flir_script.inCockpit == true && !helicopter_script.crashedHelicopter)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (waypoint3_reached == true && waypoint_nr == 4)
                    {
                        if (Flir_script.inThird == true)
                        {
                            if (!helicopter_script.crashedHelicopter)
                            {
                                screenPos = Camera.main.WorldToScreenPoint(target4.position);
                            }
                        }
                        else if (Flir_script.inCockpit == true && !helicopter_script.crashedHelicopter)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
                        }
                    }
                    else if (Flir_script.inThird == true && waypoint_nr == 1)
                    {
                        if(!helicopter_script.crashedHelicopter)
                        {
                        screenPos = Camera.main.WorldToScreenPoint(target.position);
                        }
                    }
                    else if (Flir_script.inCockpit == true && !helicopter_script.crashedHelicopter)
                    {
                        screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                    }
                }
                // Mission 8: four stages and the plain fallback. Trace with waypoint_nr 2 but
                // waypoint1_reached false, in third person: no stage matches, and the fallback
                // needs waypoint_nr 1, so nothing is written and the marker stays where it was.
                if (missionNr == 8)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target3.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (waypoint3_reached == true && waypoint_nr == 4)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target4.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
                        }
                    }
                    else if (Flir_script.inThird == true && waypoint_nr == 1)
                    {
                        screenPos = Camera.main.WorldToScreenPoint(target.position);
                    }
                    else if (Flir_script.inCockpit == true)
                    {
                        screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                    }
                }
                // Mission 9 has two targets only: target at stage 1 and target2 at stage 2. Trace
                // with waypoint_nr 3: the single stage test fails, so third person writes nothing
                // and cockpit view falls back to target.
                if (missionNr == 9)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (Flir_script.inThird == true && waypoint_nr == 1)
                    {
                        screenPos = Camera.main.WorldToScreenPoint(target.position);
                    }
                    else if (Flir_script.inCockpit == true)
                    {
                        screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                    }
                }
                // Mission 10: four stages and the plain fallback, the same branching as mission
                // 0's block.
                if (missionNr == 10)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target3.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (waypoint3_reached == true && waypoint_nr == 4)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target4.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
                        }
                    }
                    else if (Flir_script.inThird == true && waypoint_nr == 1)
                    {
                        screenPos = Camera.main.WorldToScreenPoint(target.position);
                    }
                    else if (Flir_script.inCockpit == true)
                    {
                        screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                    }
                }
                // Mission 11 (Apache set in Start): four stages and the plain fallback. Trace in
                // cockpit view with waypoint3_reached true and waypoint_nr 4: stages 2 and 3 fail
                // on the counter, stage 4 matches, and CockpitCamera projects target4.
                if (missionNr == 11)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target3.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (waypoint3_reached == true && waypoint_nr == 4)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target4.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
                        }
                    }
                    else if (Flir_script.inThird == true && waypoint_nr == 1)
                    {
                        screenPos = Camera.main.WorldToScreenPoint(target.position);
                    }
                    else if (Flir_script.inCockpit == true)
                    {
                        screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                    }
                }
                // Mission 12: four stages and the plain fallback. With all reached flags false and
                // waypoint_nr 1, every stage test fails and the fallback projects target through
                // whichever camera the view flags select.
                if (missionNr == 12)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target3.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (waypoint3_reached == true && waypoint_nr == 4)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target4.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
                        }
                    }
                    else if (Flir_script.inThird == true && waypoint_nr == 1)
                    {
                        screenPos = Camera.main.WorldToScreenPoint(target.position);
                    }
                    else if (Flir_script.inCockpit == true)
                    {
                        screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                    }
                }
                // Mission 13 (Apache set): the same chain as mission 11. In third person, a
                // counter outside 1 to 4 matches nothing and leaves screenPos unchanged.
                if (missionNr == 13)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target3.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (waypoint3_reached == true && waypoint_nr == 4)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target4.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
                        }
                    }
                    else if (Flir_script.inThird == true && waypoint_nr == 1)
                    {
                        screenPos = Camera.main.WorldToScreenPoint(target.position);
                    }
                    else if (Flir_script.inCockpit == true)
                    {
                        screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                    }
                }
                // Mission 14 (Apache set): four stages and the plain fallback. target4 must be
                // assigned because stage 4 is reachable.
                if (missionNr == 14)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target3.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (waypoint3_reached == true && waypoint_nr == 4)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target4.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
                        }
                    }
                    else if (Flir_script.inThird == true && waypoint_nr == 1)
                    {
                        screenPos = Camera.main.WorldToScreenPoint(target.position);
                    }
                    else if (Flir_script.inCockpit == true)
                    {
                        screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                    }
                }
                // Mission 15: four stages, with the fallback wrapped in waypoint1_reached == false
                // as in mission 6. Trace with waypoint1_reached true and waypoint_nr still 1:
                // stage 2 fails on the counter, the wrapper fails on the flag, and nothing is
                // projected.
                if (missionNr == 15)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target3.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (waypoint3_reached == true && waypoint_nr == 4)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target4.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
                        }
                    }
                    else if (waypoint1_reached == false)
                    {
                        if (Flir_script.inThird == true && waypoint_nr == 1)
                        {
                            if (!helicopter_script.crashedHelicopter)
                            {
                                screenPos = Camera.main.WorldToScreenPoint(target.position);
                            }
                        }
                        else if (Flir_script.inCockpit == true && !helicopter_script.crashedHelicopter)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                        }
                    }
                }
                // Mission 16 (Apache set) stops at target3: stages 2 and 3 plus the wrapped
                // fallback. With waypoint1_reached true and waypoint_nr 4, nothing matches in
                // either view, so the marker stays where stage 3 last put it.
                if (missionNr == 16)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target3.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (waypoint1_reached == false)
                    {
                        if (Flir_script.inThird == true && waypoint_nr == 1)
                        {
                            if (!helicopter_script.crashedHelicopter)
                            {
                                screenPos = Camera.main.WorldToScreenPoint(target.position);
                            }
                        }
                        else if (Flir_script.inCockpit == true && !helicopter_script.crashedHelicopter)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                        }
                    }
                }
                // Mission 17: four stages and the wrapped fallback. The first target is shown only
                // while waypoint1_reached is false: in cockpit view for any waypoint_nr, in third
                // person only for 1.
                if (missionNr == 17)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target3.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (waypoint3_reached == true && waypoint_nr == 4)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target4.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
                        }
                    }
                    else if (waypoint1_reached == false)
                    {
                        if (Flir_script.inThird == true && waypoint_nr == 1)
                        {
                            if (!helicopter_script.crashedHelicopter)
                            {
                                screenPos = Camera.main.WorldToScreenPoint(target.position);
                            }
                        }
                        else if (Flir_script.inCockpit == true && !helicopter_script.crashedHelicopter)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                        }
                    }
                }
                // Mission 18: four stages and the wrapped fallback, the same branching as mission
                // 17.
                if (missionNr == 18)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target3.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (waypoint3_reached == true && waypoint_nr == 4)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target4.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
                        }
                    }
                    else if (waypoint1_reached == false)
                    {
                        if (Flir_script.inThird == true && waypoint_nr == 1)
                        {
                            if (!helicopter_script.crashedHelicopter)
                            {
                                screenPos = Camera.main.WorldToScreenPoint(target.position);
                            }
                        }
                        else if (Flir_script.inCockpit == true && !helicopter_script.crashedHelicopter)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                        }
                    }
                }
                // Mission 19: four stages and the wrapped fallback. Trace with waypoint2_reached
                // true and waypoint_nr 3 in cockpit view: stage 2 fails on the counter, stage 3
                // matches, and CockpitCamera projects target3.
                if (missionNr == 19)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target3.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (waypoint3_reached == true && waypoint_nr == 4)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target4.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
                        }
                    }
                    else if (waypoint1_reached == false)
                    {
                        if (Flir_script.inThird == true && waypoint_nr == 1)
                        {
                            if (!helicopter_script.crashedHelicopter)
                            {
                                screenPos = Camera.main.WorldToScreenPoint(target.position);
                            }
                        }
                        else if (Flir_script.inCockpit == true && !helicopter_script.crashedHelicopter)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                        }
                    }
                }
                // Mission 20 follows five waypoints: stages 2 to 5, then the wrapped fallback.
                // Trace with waypoint4_reached true and waypoint_nr 5 in third person: stages 2 to
                // 4 fail on the counter, stage 5 matches, and Camera.main projects target5.
                if (missionNr == 20)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target3.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (waypoint3_reached == true && waypoint_nr == 4)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target4.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
                        }
                    }
                    else if (waypoint4_reached == true && waypoint_nr == 5)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target5.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target5.position);
                        }
                    }
                    else if (waypoint1_reached == false)
                    {
                        if (Flir_script.inThird == true && waypoint_nr == 1)
                        {
                            if (!helicopter_script.crashedHelicopter)
                            {
                                screenPos = Camera.main.WorldToScreenPoint(target.position);
                            }
                        }
                        else if (Flir_script.inCockpit == true && !helicopter_script.crashedHelicopter)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                        }
                    }
                }
                // Mission 21: four stages and the wrapped fallback. With waypoint1_reached true
                // and waypoint_nr 5, no branch matches and screenPos is left unchanged.
                if (missionNr == 21)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target3.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (waypoint3_reached == true && waypoint_nr == 4)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target4.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
                        }
                    }
                    else if (waypoint1_reached == false)
                    {
                        if (Flir_script.inThird == true && waypoint_nr == 1)
                        {
                            if (!helicopter_script.crashedHelicopter)
                            {
                                screenPos = Camera.main.WorldToScreenPoint(target.position);
                            }
                        }
                        else if (Flir_script.inCockpit == true && !helicopter_script.crashedHelicopter)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                        }
                    }
                }
                // Mission 22 (Apache set): three waypoints and the wrapped fallback, the same
                // branching as mission 16.
                if (missionNr == 22)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target3.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (waypoint1_reached == false)
                    {
                        if (Flir_script.inThird == true && waypoint_nr == 1)
                        {
                            if (!helicopter_script.crashedHelicopter)
                            {
                                screenPos = Camera.main.WorldToScreenPoint(target.position);
                            }
                        }
                        else if (Flir_script.inCockpit == true && !helicopter_script.crashedHelicopter)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                        }
                    }
                }
                // Mission 23 (Apache set): five waypoints and the wrapped fallback, the same
                // branching as mission 20. target5 must be assigned.
                if (missionNr == 23)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target3.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (waypoint3_reached == true && waypoint_nr == 4)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target4.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
                        }
                    }
                    else if (waypoint4_reached == true && waypoint_nr == 5)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target5.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target5.position);
                        }
                    }
                    else if (waypoint1_reached == false)
                    {
                        if (Flir_script.inThird == true && waypoint_nr == 1)
                        {
                            if (!helicopter_script.crashedHelicopter)
                            {
                                screenPos = Camera.main.WorldToScreenPoint(target.position);
                            }
                        }
                        else if (Flir_script.inCockpit == true && !helicopter_script.crashedHelicopter)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                        }
                    }
                }
                // Mission 24 (Apache set, target marks cleared in Start): four stages and the
                // wrapped fallback. The GUI_target_switch marks are not read here, so they do not
                // change which waypoint is shown.
                if (missionNr == 24)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target3.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (waypoint3_reached == true && waypoint_nr == 4)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target4.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
                        }
                    }
                    else if (waypoint1_reached == false)
                    {
                        if (Flir_script.inThird == true && waypoint_nr == 1)
                        {
                            if (!helicopter_script.crashedHelicopter)
                            {
                                screenPos = Camera.main.WorldToScreenPoint(target.position);
                            }
                        }
                        else if (Flir_script.inCockpit == true && !helicopter_script.crashedHelicopter)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                        }
                    }
                }
                // Mission 25 (Apache set, marks set in Start): five waypoints and the wrapped
                // fallback. Trace with waypoint3_reached true and waypoint_nr 4 in cockpit view:
                // CockpitCamera projects target4.
                if (missionNr == 25)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target3.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (waypoint3_reached == true && waypoint_nr == 4)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target4.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
                        }
                    }
                    else if (waypoint4_reached == true && waypoint_nr == 5)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target5.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target5.position);
                        }
                    }
                    else if (waypoint1_reached == false)
                    {
                        if (Flir_script.inThird == true && waypoint_nr == 1)
                        {
                            if (!helicopter_script.crashedHelicopter)
                            {
                                screenPos = Camera.main.WorldToScreenPoint(target.position);
                            }
                        }
                        else if (Flir_script.inCockpit == true && !helicopter_script.crashedHelicopter)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                        }
                    }
                }
                // Mission 26 (Apache set): five waypoints and the wrapped fallback, the same
                // branching as missions 20, 23 and 25.
                if (missionNr == 26)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target3.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (waypoint3_reached == true && waypoint_nr == 4)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target4.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
                        }
                    }
                    else if (waypoint4_reached == true && waypoint_nr == 5)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target5.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target5.position);
                        }
                    }
                    else if (waypoint1_reached == false)
                    {
                        if (Flir_script.inThird == true && waypoint_nr == 1)
                        {
                            if (!helicopter_script.crashedHelicopter)
                            {
                                screenPos = Camera.main.WorldToScreenPoint(target.position);
                            }
                        }
                        else if (Flir_script.inCockpit == true && !helicopter_script.crashedHelicopter)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                        }
                    }
                }
                // Mission 27 returns to four stages with the plain fallback. Here cockpit view
                // shows target for any unmatched state, even after the first waypoint is reached.
                if (missionNr == 27)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target3.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (waypoint3_reached == true && waypoint_nr == 4)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target4.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
                        }
                    }
                    else if (Flir_script.inThird == true && waypoint_nr == 1)
                    {
                        screenPos = Camera.main.WorldToScreenPoint(target.position);
                    }
                    else if (Flir_script.inCockpit == true)
                    {
                        screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                    }
                }
                // Mission 28: four stages and the plain fallback. Trace with waypoint_nr 4 but
                // waypoint3_reached false, in cockpit view: every stage fails and the cockpit
                // fallback projects target.
                if (missionNr == 28)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target3.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (waypoint3_reached == true && waypoint_nr == 4)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target4.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
                        }
                    }
                    else if (Flir_script.inThird == true && waypoint_nr == 1)
                    {
                        screenPos = Camera.main.WorldToScreenPoint(target.position);
                    }
                    else if (Flir_script.inCockpit == true)
                    {
                        screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                    }
                }
                // Mission 29: four stages and the plain fallback, the same branching as mission
                // 28.
                if (missionNr == 29)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target3.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (waypoint3_reached == true && waypoint_nr == 4)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target4.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
                        }
                    }
                    else if (Flir_script.inThird == true && waypoint_nr == 1)
                    {
                        screenPos = Camera.main.WorldToScreenPoint(target.position);
                    }
                    else if (Flir_script.inCockpit == true)
                    {
                        screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                    }
                }
                // Mission 30: four stages and the plain fallback. With waypoint_nr 2 and
                // waypoint1_reached true in third person, Camera.main projects target2.
                if (missionNr == 30)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target3.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (waypoint3_reached == true && waypoint_nr == 4)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target4.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
                        }
                    }
                    else if (Flir_script.inThird == true && waypoint_nr == 1)
                    {
                        screenPos = Camera.main.WorldToScreenPoint(target.position);
                    }
                    else if (Flir_script.inCockpit == true)
                    {
                        screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                    }
                }
                // Mission 31: five waypoints and the wrapped fallback, the only block after
                // mission 26 with a stage 5.
                if (missionNr == 31)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target3.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (waypoint3_reached == true && waypoint_nr == 4)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target4.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
                        }
                    }
                    else if (waypoint4_reached == true && waypoint_nr == 5)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target5.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target5.position);
                        }
                    }
                    else if (waypoint1_reached == false)
                    {
                        if (Flir_script.inThird == true && waypoint_nr == 1)
                        {
                            if (!helicopter_script.crashedHelicopter)
                            {
                                screenPos = Camera.main.WorldToScreenPoint(target.position);
                            }
                        }
                        else if (Flir_script.inCockpit == true && !helicopter_script.crashedHelicopter)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                        }
                    }
                }
                // Mission 32: four stages and the plain fallback.
                if (missionNr == 32)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target3.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (waypoint3_reached == true && waypoint_nr == 4)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target4.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
                        }
                    }
                    else if (Flir_script.inThird == true && waypoint_nr == 1)
                    {
                        screenPos = Camera.main.WorldToScreenPoint(target.position);
                    }
                    else if (Flir_script.inCockpit == true)
                    {
                        screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                    }
                }
                // Mission 33: four stages and the plain fallback, the same branching as mission
                // 32.
                if (missionNr == 33)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target3.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (waypoint3_reached == true && waypoint_nr == 4)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target4.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
                        }
                    }
                    else if (Flir_script.inThird == true && waypoint_nr == 1)
                    {
                        screenPos = Camera.main.WorldToScreenPoint(target.position);
                    }
                    else if (Flir_script.inCockpit == true)
                    {
                        screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                    }
                }
                // Mission 34: four stages and the plain fallback. Trace with all flags false and
                // waypoint_nr 1 in third person: the fallback projects target through Camera.main.
                if (missionNr == 34)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target3.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (waypoint3_reached == true && waypoint_nr == 4)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target4.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
                        }
                    }
                    else if (Flir_script.inThird == true && waypoint_nr == 1)
                    {
                        screenPos = Camera.main.WorldToScreenPoint(target.position);
                    }
                    else if (Flir_script.inCockpit == true)
                    {
                        screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                    }
                }
                // Mission 35: three waypoints with the plain fallback. Unlike missions 16 and 22,
                // a cockpit-view state past stage 3 falls back to target here instead of leaving
                // screenPos unchanged.
                if (missionNr == 35)
                {
                    if (waypoint1_reached == true && waypoint_nr == 2)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target2.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
                        }
                    }
                    else if (waypoint2_reached == true && waypoint_nr == 3)
                    {
                        if (Flir_script.inThird == true)
                        {
                            screenPos = Camera.main.WorldToScreenPoint(target3.position);
                        }
                        else if (Flir_script.inCockpit == true)
                        {
                            screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
                        }
                    }
                    else if (Flir_script.inThird == true && waypoint_nr == 1)
                    {
                        screenPos = Camera.main.WorldToScreenPoint(target.position);
                    }
                    else if (Flir_script.inCockpit == true)
                    {
                        screenPos = CockpitCamera.WorldToScreenPoint(target.position);
                    }
                }
            }
        }
        /// <summary>
        /// Draws the marker that Update computed. Unity can call OnGUI several times per frame,
        /// once per GUI event. With useGUILayout false the layout event is skipped, and
        /// GUI.DrawTexture paints only during the repaint event. Nothing is drawn once
        /// Mission_complete.missionComplete or Mission_failed.missionFailed is true.
        /// </summary>
        public void OnGUI()
        {
            // Both end flags are static on their own classes. Either one being true hides the
            // marker for the rest of the scene, unless something sets it back.
            if (!Mission_complete.missionComplete && !Mission_failed.missionFailed)
            {
                // Third-person drawing is also skipped while Pause_script.pauseValue is true. The
                // cockpit branch below has no pause test and is tried only when this condition
                // fails.
                if (Flir_script.inThird == true && Pause_script.pauseValue == false)
                {
                    // z > 0 rejects points behind the camera, whose x and y can still look like
                    // valid screen positions. x > 0 and y > 0 reject points left of or below the
                    // screen; points past the right or top edge still pass and are drawn at least
                    // partly off screen.
                    if (screenPos.x > 0 && screenPos.y > 0 && screenPos.z > 0)
                    {
                            // HUD colour chooses the texture: 1 gives aTexture, 2 gives bTexture,
                            // and any other value gives cTexture.
                            if (HUD_color.hudColor == 1)
                            {
                                // GUI space has its origin at the top left and screen space at the
                                // bottom left, hence Screen.height - screenPos.y. Example at 1920
                                // by 1080 with the point at (960, 400): the rect starts at x 960,
                                // y 1080 - 400 - 20 = 660. The 30 by 30 icon's top-left corner is
                                // therefore 20 pixels above the point. ScaleToFit keeps the
                                // texture's aspect, and imageAspect 0 takes that aspect from the
                                // texture.
                                GUI.DrawTexture(new Rect(screenPos.x, Screen.height - screenPos.y - yOffset, 30, 30), aTexture, ScaleMode.ScaleToFit, true, 0f);
                            }
                        else if (HUD_color.hudColor == 2)
                        {
                            // Same rect as the colour 1 case, with bTexture.
                            GUI.DrawTexture(new Rect(screenPos.x, Screen.height - screenPos.y - yOffset, 30, 30), bTexture, ScaleMode.ScaleToFit, true, 0f);
                        }
                        else
                        {
                            // Same rect, with cTexture for any hudColor other than 1 or 2.
                            GUI.DrawTexture(new Rect(screenPos.x, Screen.height - screenPos.y - yOffset, 30, 30), cTexture, ScaleMode.ScaleToFit, true, 0f);
                        }
                    }
                }
                else if (Flir_script.inCockpit == true)
                {
                    // Same visibility test as the third-person branch. Here screenPos comes from
                    // CockpitCamera, but the offset still uses Screen.height, the full screen.
                    if (screenPos.x > 0 && screenPos.y > 0 && screenPos.z > 0)
                    {
                            if (HUD_color.hudColor == 1)
                            {
                                // Cockpit marker for colour 1, using the same rect formula as
                                // third person: top edge at Screen.height - screenPos.y - yOffset.
                                GUI.DrawTexture(new Rect(screenPos.x, Screen.height - screenPos.y - yOffset, 30, 30), aTexture, ScaleMode.ScaleToFit, true, 0f);
                            }
                        else if (HUD_color.hudColor == 2)
                        {
                            // Cockpit marker for colour 2.
                            GUI.DrawTexture(new Rect(screenPos.x, Screen.height - screenPos.y - yOffset, 30, 30), bTexture, ScaleMode.ScaleToFit, true, 0f);
                        }
                        else
                        {
                            // Cockpit marker for any other colour value.
                            GUI.DrawTexture(new Rect(screenPos.x, Screen.height - screenPos.y - yOffset, 30, 30), cTexture, ScaleMode.ScaleToFit, true, 0f);
                        }
                    }
                }
            }
        }
    }
}
