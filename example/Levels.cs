// The host's part that the engine's scene files would do: on each level load, build that level's objects
// with the real scripts, the inspector fields and the child objects they read. The fewest the flow needs.
using System;
using System.Collections.Generic;
using System.Linq;
using SOLDANOR;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    static class Levels
    {
        static readonly List<GameObject> built = new List<GameObject>();

        /// <summary>The level's objects that are still there and active, with their children.</summary>
        public static IEnumerable<GameObject> Objects()
        {
            built.RemoveAll(go => go == null);
            return built.SelectMany(go => go.GetComponentsInChildren<Transform>()).Select(t => t.gameObject).Where(go => go.activeInHierarchy);
        }

        /// <summary>A new object with the given components; fields are set by the caller before it wakes (see Wake).</summary>
        static GameObject Make(string name, params Type[] components)
        {
            var go = new GameObject(name);
            go.SetActive(false);
            foreach (var t in components) go.AddComponent(t);
            built.Add(go);
            return go;
        }

        /// <summary>Wakes what Make built, as a scene does once its fields are set.</summary>
        static void Wake() { foreach (var go in built.ToList()) if (go != null && !go.activeSelf) go.SetActive(true); }

        public static void Build(string level)
        {
            Console.WriteLine("Loaded level " + level);
            if (level == "Main_menu") MainMenu();
            else if (level == "missions") Missions();
            else if (level == "temp_scene") Loader();
            else if (level == "temp_scene_menu") Make("temp_scene_menu", typeof(temp_scene_menu));
            else if (level.StartsWith("mission") || level.StartsWith("LO_") || level.StartsWith("Level_")) Flight(level);
            Wake();
        }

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
            strip.mouseRect = new Rect(0f, 234f, 1024f, 300f);
            MenuControls();
            Make("missions_btn", typeof(Image), typeof(AudioSource), typeof(missions_btn));
            Make("ControlsInfo", typeof(Image), typeof(AudioSource), typeof(ControlsInfo));
            Button("Tutorial", new Vector3(0.9f, 0.1f, 0f), typeof(AudioSource), typeof(Tutorial));
            Button("help_button", new Vector3(0.1f, 0.9f, 0f), typeof(help_button));
            Make("music", typeof(AudioSource), typeof(music));
            Make("variables_reset", typeof(variables_reset));
        }

        static void Missions()
        {
            var strip = Make("SwipeControl_mission", typeof(AudioSource), typeof(SwipeControl_mission)).GetComponent<SwipeControl_mission>();
            strip.partWidth = 300f;
            strip.maxValue = 29;
            strip.mouseRect = new Rect(0f, 234f, 1024f, 300f);
            strip.mission_unactive_btn = Make("mission_unactive_btn");
            strip.required_tex = new Texture2D(256, 128);
            MenuControls();
            Make("Back", typeof(Image), typeof(AudioSource), typeof(Back));
        }

        static void Loader()
        {
            var loader = Make("temp_scene", typeof(temp_scene)).GetComponent<temp_scene>();
            loader.slider = Make("Slider", typeof(Slider)).GetComponent<Slider>();
            loader.loadingScreen = new GameObject("LoadingScreen");
            loader.loadingScreen.SetActive(false);
        }

        /// <summary>A GUITexture button at a viewport position, 80 x 80 pixels centred there.</summary>
        static GameObject Button(string name, Vector3 viewport, params Type[] scripts)
        {
            var go = Make(name, new[] { typeof(GUITexture) }.Concat(scripts).ToArray());
            go.transform.position = viewport;
            go.GetComponent<GUITexture>().pixelInset = new Rect(-40f, -40f, 80f, 80f);
            return go;
        }

        static GameObject Child(GameObject parent, string name, params Type[] components)
        {
            var go = new GameObject(name);
            foreach (var t in components) go.AddComponent(t);
            go.transform.SetParent(parent.transform, false);
            return go;
        }

        static Text Readout(string name)
        {
            return Child(Make(name + "_panel"), name, typeof(Text)).GetComponent<Text>();
        }

        /// <summary>A flight level: ground, the player helicopter with its controls, instruments, views, refuel pad and the pause and game-over screens.</summary>
        static void Flight(string level)
        {
            var ground = Make("Terrain", typeof(Collider));
            ground.transform.position = new Vector3(0f, -5f, 0f);
            ground.transform.localScale = new Vector3(4000f, 10f, 4000f);
            Make("warning_sound_GO", typeof(AudioSource));
            Make("GUI_rotor", typeof(GUI_rotor));
            var prefabs = new GameObject("Prefabs");
            prefabs.SetActive(false);

            var heli = Make("player_Helicopter", typeof(Rigidbody), typeof(AudioSource));
            heli.transform.position = new Vector3(0f, 1f, 0f);
            var body = heli.GetComponent<Rigidbody>();
            body.mass = 1500f;
            body.angularDrag = 20f;
            var bodyCollider = Child(heli, "Collider", typeof(Collider));
            bodyCollider.transform.localScale = new Vector3(2f, 2f, 6f);
            var rotorUp = Child(heli, "main_Rotor_Up_model", typeof(Renderer));
            var script = heli.AddComponent<helicopter_script>();
            script.main_Rotor_Up_model = rotorUp;
            script.main_Rotor_Down_model = Child(heli, "main_Rotor_Down_model");
            script.explosion_Prefab = Child(prefabs, "explosion");
            script.gearSmoke_prefab = Child(prefabs, "gearSmoke");
            script.low_Vrak_explosion = Child(prefabs, "low_Vrak_explosion");
            heli.AddComponent<Fuel>();
            var rotorDamage = rotorUp.AddComponent<Rotor_Destruction_Script>();
            rotorDamage.rotor_Name = "MainRotor";
            rotorDamage.smoke = Child(rotorUp, "smoke");

            var engine = Make("engine_button", typeof(Image), typeof(AudioSource), typeof(engine_button)).GetComponent<engine_button>();
            engine.Off_texture = new Sprite { name = "engine_off" };
            engine.On_texture = new Sprite { name = "engine_on" };
            var paka = Make("Paka_rotor", typeof(Slider), typeof(Paka_rotor));
            var collective = paka.GetComponent<Paka_rotor>();
            collective.pakaImage = Child(paka, "paka", typeof(Image));
            collective.podkladImage = Child(paka, "podklad", typeof(Image));
            collective.podkladVyplnImage = Child(paka, "podklad_vypln", typeof(Image));
            Make("GUI_tail_rotor", typeof(Image), typeof(GUI_tail_rotor)).GetComponent<GUI_tail_rotor>().rightArrow = new Sprite { name = "right" };
            Make("GUI_tail_rotor_negative", typeof(Image), typeof(GUI_tail_rotor_negative)).GetComponent<GUI_tail_rotor_negative>().leftArrow = new Sprite { name = "left" };
            var hover = Make("Hover", typeof(Image), typeof(AudioSource), typeof(Hover)).GetComponent<Hover>();
            hover.hoverOff = new Sprite { name = "hover_off" };
            hover.hoverOn = new Sprite { name = "hover_on" };

            var dash = Make("Dashboard", typeof(Dashboard_Gauges_Script)).GetComponent<Dashboard_Gauges_Script>();
            dash.player_gameobject = heli;
            dash.bingo_prefab = Child(prefabs, "bingo_prefab", typeof(GUITexture));
            dash.bingo_prefab.AddComponent<bingo_fuel>().bingo_note = new Texture2D(1, 1) { name = "bingo_note" };
            var alt = Make("Text_vyska", typeof(Text_vyska)).GetComponent<Text_vyska>();
            alt.vyskaText = Readout("ALT");
            alt.panel = alt.vyskaText.transform.parent.gameObject;
            Make("Text_rychlost", typeof(Text_rychlost)).GetComponent<Text_rychlost>().rychlostText = Readout("SPD");
            Make("Text_fuel", typeof(Text_fuel)).GetComponent<Text_fuel>().fuelText = Readout("FUEL");

            var mainCamera = Make("main_Camera", typeof(Camera));
            mainCamera.tag = "MainCamera";
            mainCamera.transform.position = new Vector3(0f, 10f, -30f);
            Make("Cockpit_camera", typeof(Camera));
            Make("Flir_camera", typeof(Camera), typeof(GrayscaleEffect), typeof(Animation));
            Make("Cockpit_camera_model");
            Make("Camera_BTN", typeof(Image), typeof(AudioSource), typeof(Flir_script));

            var pad = Make("Refuel_pad", typeof(Collider), typeof(Refuel_Script));
            pad.GetComponent<Collider>().isTrigger = true;
            pad.transform.position = new Vector3(0f, 1f, 0f);
            pad.transform.localScale = new Vector3(12f, 4f, 12f);
            pad.GetComponent<Refuel_Script>().body_Collider = bodyCollider;
            Make("Refuel_button", typeof(Image), typeof(AudioSource), typeof(Refuel_button_script)).GetComponent<Refuel_button_script>().refuelBtn = new Sprite { name = "refuel" };

            var gameOver = Button("GUI_GameOver", new Vector3(0.5f, 0.5f, 0f), typeof(GUI_GameOver));
            gameOver.GetComponent<GUITexture>().pixelInset = new Rect(-100f, -50f, 200f, 100f);
            gameOver.GetComponent<GUI_GameOver>().gameOverTexture = new Texture2D(200, 100) { name = "game_over" };
            Make("Pause_btn", typeof(Image));
            Make("Pause_icon", typeof(Pause_icon));
            Make("Resume", typeof(Image), typeof(Pause_script)).GetComponent<Pause_script>().guiResume = new Sprite { name = "resume" };
            Make("Quit", typeof(Image), typeof(GUI_guit)).GetComponent<GUI_guit>().guiQuit = new Sprite { name = "quit" };

            string mission = level.StartsWith("LO_") ? level.Substring(3) : level;
            if (!mission.StartsWith("mission")) return;
            Make("mission_GO");
            var waypoints = new Transform[3];
            Type[] triggers = { typeof(waypoint1), typeof(waypoint2), typeof(waypoint3) };
            for (int i = 0; i < 3; i++)
            {
                var waypoint = Make("waypoint" + (i + 1), typeof(Collider), typeof(AudioSource), triggers[i]);
                waypoint.GetComponent<Collider>().isTrigger = true;
                waypoint.transform.position = new Vector3(0f, 30f, 300f * (i + 1));
                waypoint.transform.localScale = Vector3.one * 40f;
                waypoints[i] = waypoint.transform;
            }
            var guide = Make("target_waypoint", typeof(target_waypoint)).GetComponent<target_waypoint>();
            guide.target = waypoints[0]; guide.target2 = waypoints[1]; guide.target3 = waypoints[2]; guide.target4 = guide.target5 = pad.transform;
            guide.aTexture = guide.bTexture = guide.cTexture = new Texture2D(30, 30) { name = "waypoint_marker" };
            guide.CockpitCamera = mainCamera.GetComponent<Camera>();
            var complete = Button("Mission_complete", new Vector3(0.5f, 0.5f, 0f), typeof(AudioSource), typeof(Mission_complete));
            complete.GetComponent<Mission_complete>().guiComplete = new Texture2D(400, 200) { name = "mission_complete" };
            Type goal = Type.GetType("SOLDANOR.Complete_" + mission + ", Assembly-CSharp");
            if (goal != null) complete.AddComponent(goal);
            var failed = Button("Mission_failed", new Vector3(0.5f, 0.5f, 0f), typeof(AudioSource), typeof(Mission_failed));
            failed.GetComponent<Mission_failed>().GUI_missionFailed = new Texture2D(400, 200) { name = "mission_failed" };
            failed.GetComponent<Mission_failed>().target = Make("target");
        }
    }
}
