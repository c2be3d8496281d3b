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
    static partial class Levels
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

        /// <summary>A GUITexture button at a viewport position, 80 x 80 pixels centred there.</summary>
        static GameObject Button(string name, Vector3 viewport, params Type[] scripts)
        {
            var go = Make(name, new[] { typeof(GUITexture) }.Concat(scripts).ToArray());
            go.transform.position = viewport;
            go.GetComponent<GUITexture>().pixelInset = new Rect(-40f, -40f, 80f, 80f);
            return go;
        }

        /// <summary>A child object whose scripts wake with its parent, as a scene's children do.</summary>
        static GameObject Child(GameObject parent, string name, params Type[] components)
        {
            var go = new GameObject(name);
            go.transform.SetParent(parent.transform, false);
            foreach (var t in components) go.AddComponent(t);
            return go;
        }

        /// <summary>The object's AudioSource with its clip, as the scene sets it: played as the object wakes only where onAwake, looped where loop.</summary>
        static AudioSource Sound(GameObject go, string clip, float length, bool onAwake = false, bool loop = false)
        {
            var source = go.GetComponent<AudioSource>() ?? go.AddComponent<AudioSource>();
            (source.clip, source.playOnAwake, source.loop) = (new AudioClip { name = clip, length = length }, onAwake, loop);
            return source;
        }

        static Text Readout(string name)
        {
            return Child(Make(name + "_panel"), name, typeof(Text)).GetComponent<Text>();
        }

    }
}
