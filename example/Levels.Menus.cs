// The menus' levels: the main menu, the missions strip and the loader levels.
using System;
using System.Collections.Generic;
using System.Linq;
using SOLDANOR;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    static partial class Levels
    {
        /// <summary>
        /// MenuControls builds the three objects that the main menu and the missions strip share.
        /// MainMenu and Missions each call it once their own swipe strip is set up.
        /// </summary>
        static void MenuControls()
        {
            Make("simulation_btn", typeof(Image), typeof(AudioSource), typeof(simulation_btn));
            Make("Menu_controls", typeof(GUITexture), typeof(Menu_controls));
            Make("Mission1", typeof(Mission1));
        }

        static void MainMenu()
        {
            var strip = Make("SwipeControl_location", typeof(AudioSource), typeof(SwipeControl_location)).GetComponent<SwipeControl_location>();
            strip.partWidth = 300f;
            strip.maxValue = 5;
            // The rect spans the full 1024 width, from y 234 to 534. Missions gives its strip the
            // same rect and part width and differs only in maxValue: 29 there, 5 here.
            strip.mouseRect = new Rect(0f, 234f, 1024f, 300f);
            MenuControls();
            Make("missions_btn", typeof(Image), typeof(AudioSource), typeof(missions_btn));
            Make("ControlsInfo", typeof(Image), typeof(AudioSource), typeof(ControlsInfo));
            // The four buttons with fixed positions take the corner combinations of 0.1 and 0.9:
            // Tutorial (0.9, 0.1), help (0.1, 0.9), Base (0.1, 0.1) and OtherSims (0.9, 0.9).
            var tutorial = Button("Tutorial", new Vector3(0.9f, 0.1f, 0f), typeof(AudioSource), typeof(Tutorial)).GetComponent<Tutorial>();
            // Tutorial holds two pictures, one for each state of the switch that TutorialHints'
            // free-flight branch refers to.
            tutorial.tutorialOntex = MenuTexture("tutorial_on");
            tutorial.tutorialOfftex = MenuTexture("tutorial_off");
            Button("help_button", new Vector3(0.1f, 0.9f, 0f), typeof(help_button)).GetComponent<help_button>().Icon = MenuTexture("help");
            Sound(Make("music", typeof(AudioSource), typeof(music)), "menu_music", 120f, true, true);
            Make("variables_reset", typeof(variables_reset));
            // MenuExtras is called only from here, so the missions level built by Missions has
            // none of these extras.
            MenuExtras();
            Make("InApp_call", typeof(AudioSource), typeof(InApp_call));
            Make("menu_pruh", typeof(GUITexture), typeof(menu_pruh));
        }

        /// <summary>The main menu's extras: the help overlay, the link buttons, the other-sims panel and Game Center.</summary>
        static void MenuExtras()
        {
            Make("NOTE_help", typeof(Image), typeof(NOTE_help));
            var site = Button("Base", new Vector3(0.1f, 0.1f, 0f), typeof(Base)).GetComponent<Base>();
            site.guiFreeFlight = MenuTexture("base");
            site.guiFreeFlight_tapped = MenuTexture("base_tapped");
            Make("Twitter", typeof(Twitter));
            Make("RateTheApp", typeof(RateTheApp));
            Make("Facebook_page", typeof(Facebook_page));
            // The OtherSims picture goes onto its GUITexture directly, unlike the other buttons,
            // whose pictures go into a field of their own script.
            Button("OtherSims", new Vector3(0.9f, 0.9f, 0f), typeof(OtherSims)).GetComponent<GUITexture>().texture = MenuTexture("other_sims");
            var panel = Make("GUI_OtherSims_background", typeof(GUITexture), typeof(GUI_OtherSims_background));
            // The background and the briefing are both placed at the screen centre by hand rather
            // than through Button. The two info buttons at x 0.37 (y 0.47 and 0.6) sit over them.
            panel.transform.position = new Vector3(0.5f, 0.5f, 0f);
            panel.GetComponent<GUI_OtherSims_background>().tex = MenuTexture("other_sims_background");
            var briefing = Make("GUI_OtherSims_Briefing", typeof(GUITexture), typeof(GUI_OtherSims_briefing));
            briefing.transform.position = new Vector3(0.5f, 0.5f, 0f);
            briefing.GetComponent<GUI_OtherSims_briefing>().tex = MenuTexture("other_sims_briefing");
            Button("OtherSims_ApacheInfo", new Vector3(0.37f, 0.47f, 0f), typeof(OtherSims_ApacheInfo)).GetComponent<OtherSims_ApacheInfo>().btn = MenuTexture("apache_info");
            Button("OtherSims_BlackSharkInfo", new Vector3(0.37f, 0.6f, 0f), typeof(OtherSims_BlackSharkInfo)).GetComponent<OtherSims_BlackSharkInfo>().btn = MenuTexture("black_shark_info");
            Sound(Make("GameCenter_btn", typeof(AudioSource), typeof(GameCenter_btn)), "click", 0.3f);
        }

        static void Missions()
        {
            var strip = Make("SwipeControl_mission", typeof(AudioSource), typeof(SwipeControl_mission)).GetComponent<SwipeControl_mission>();
            strip.partWidth = 300f;
            strip.maxValue = 29;
            strip.mouseRect = new Rect(0f, 234f, 1024f, 300f);
            // The strip gets a new object that is inactive from the start and a blank 256 by 128
            // texture, not references to objects built elsewhere.
            strip.mission_unactive_btn = new GameObject("mission_unactive_btn");
            strip.mission_unactive_btn.SetActive(false);
            strip.required_tex = new Texture2D(256, 128);
            MenuControls();
            // Back stands in for the main menu's extras and music, which this level does not
            // build.
            Make("Back", typeof(Image), typeof(AudioSource), typeof(Back));
        }

        static void Loader()
        {
            var loader = Make("temp_scene", typeof(temp_scene)).GetComponent<temp_scene>();
            loader.slider = Make("Slider", typeof(Slider)).GetComponent<Slider>();
            loader.loadingScreen = new GameObject("LoadingScreen");
            // The screen is deactivated before its scripts are added, so their Awake does not run
            // until something activates the object.
            loader.loadingScreen.SetActive(false);
            // The loading screen: its picture, and the two texts of which Text_switch keeps one.
            loader.loadingScreen.AddComponent<GUITexture>().texture = MenuTexture("loading");
            loader.loadingScreen.AddComponent<Loading_img>();
            loader.loadingScreen.AddComponent<Text_switch>();
            Child(loader.loadingScreen, "Text", typeof(GUIText));
            Child(loader.loadingScreen, "Text_LO", typeof(GUIText));
        }

        /// <summary>What a flight level holds of the menus' jobs: the terrain loader, the camera's cull distances and, in a free flight or tutorial level, the tutorial's hints.</summary>
        static void MenuPartsOfFlight(string level)
        {
            // mainCamera and prefabs must already be set when this runs, or the first two lines
            // fail on a null object.
            mainCamera.AddComponent<layerCullDistances>();
            Make("loader", typeof(loader)).GetComponent<loader>().teren_prefab = Child(prefabs, "teren");
            // A name such as "Level_x_tutorial" takes the tutorial branch. One containing "Level_"
            // with any other ending gets the free-flight set. A name without "Level_", such as
            // "mission3", gets no hints.
            if (level.Contains("Level_")) TutorialHints(level);
        }

        /// <summary>The tutorial level holds the hints that lead through it (calibrate, collective, hover, pedals, controls, views, pan, refuel, FLIR, map, target view); a free flight holds those the menu's Tutorial switch turns on.</summary>
        static void TutorialHints(string level)
        {
            if (level.EndsWith("_tutorial"))
            {
                TutorialHint<NOTE_calibrate>().tex = MenuTexture("calibrate");
                // For "Level_v22_tutorial" both v22 hints are built, so that tutorial has one hint
                // more than the others. Both versions of the collective hint use the same
                // "collective" picture name.
                if (level.Contains("_v22_"))
                {
                    TutorialHint<NOTE_paka_v22>().tex = MenuTexture("collective");
                    TutorialHint<NOTE_flight_modes_v22>().tex = MenuTexture("flight_modes");
                }
                else TutorialHint<NOTE_paka>().tex = MenuTexture("collective");
                TutorialHint<NOTE_hover>().tex = MenuTexture("hover");
                TutorialHint<NOTE_pedals>().tex = MenuTexture("pedals");
                TutorialHint<NOTE_control>().tex = MenuTexture("controls");
                TutorialHint<NOTE_views>().tex = MenuTexture("views");
                TutorialHint<NOTE_pan>().tex = MenuTexture("pan");
                TutorialHint<NOTE_refuel>().tex = MenuTexture("refuel");
                TutorialHint<GUI_FLIR_tutorial>().tex = MenuTexture("flir");
                // The picture fields are named differently in each script (tex, GUI_tex,
                // calibrateNote and so on), so each line sets that script's own field.
                TutorialHint<GUI_map_note>().GUI_tex = MenuTexture("map");
                TutorialHint<Target_view_note>().tex = MenuTexture("target_view");
                TutorialHint<Target_note>().tex = MenuTexture("target");
                TutorialHint<Fov_note_script>().tex = MenuTexture("fov");
                // Returning here keeps a tutorial level from also getting the free-flight set
                // below.
                return;
            }
            // The pause note shows only in levels this game's menus do not load: the scene holds its texture off.
            TutorialHint<GUI_pause_note>().GetComponent<GUITexture>().enabled = false;
            // The free-flight set repeats some picture names from the tutorial set, such as
            // "calibrate", "hover" and "views". Only one branch runs per level, and MenuTexture
            // makes a new texture on every call anyway.
            TutorialHint<GUI_calibrate_note>().calibrateNote = MenuTexture("calibrate");
            TutorialHint<GUI_rotor_note>().guiRotor_note = MenuTexture("rotor");
            TutorialHint<Hover_note>().tex = MenuTexture("hover");
            TutorialHint<Views_NOTE>().views_note = MenuTexture("views");
            TutorialHint<accelerometer_note>().accel_note = MenuTexture("accelerometer");
            TutorialHint<NOTE_Tilt>().tilt_note = MenuTexture("tilt");
            TutorialHint<tilt_note_side>().tex = MenuTexture("tilt_side");
            TutorialHint<Pedals_NOTE>().pedals_note = MenuTexture("pedals");
            TutorialHint<Waypoint_NOTE>().waypoint_note = MenuTexture("waypoint");
            TutorialHint<Map_note>().tex = MenuTexture("map");
            TutorialHint<NOTE_cockpit>().cockpit_note = MenuTexture("cockpit");
        }

        /// <summary>A hint: a GUITexture with its script, high in the middle of the screen.</summary>
        static T TutorialHint<T>() where T : MonoBehaviour
        {
            // Each hint's object is named after its script type and placed at (0.5, 0.75).
            // Returning the typed component lets the caller set that script's field in the same
            // expression. Asking twice for one type would give two objects with the same name.
            return Button(typeof(T).Name, new Vector3(0.5f, 0.75f, 0f), typeof(T)).GetComponent<T>();
        }

        /// <summary>A picture the scene gives a script, known by its name.</summary>
        static Texture2D MenuTexture(string name)
        {
            // The result is a blank 1 by 1 texture carrying only the given name. Two calls with
            // the same name give two separate textures, not one shared texture.
            return new Texture2D(1, 1) { name = name };
        }
    }
}
