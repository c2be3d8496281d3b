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

        static void Flight(string level)
        {
        }
    }
}
