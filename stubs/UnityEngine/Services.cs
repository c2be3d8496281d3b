// Plain stand-in for the Unity engine (not Unity's code): time, input, screen, application, prefs and settings.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale { get; set; } = 1f;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float realtimeSinceStartup { get; internal set; }
        public static float timeSinceLevelLoad { get; internal set; }
        public static int frameCount { get; internal set; }

        internal static void Advance(float dt)
        {
            deltaTime = dt * timeScale;
            time += deltaTime;
            timeSinceLevelLoad += deltaTime;
            // This advances by the simulated step, not by the wall clock as in Unity.
            realtimeSinceStartup += dt;
            frameCount++;
        }
        internal static void Reset()
        {
            deltaTime = time = realtimeSinceStartup = timeSinceLevelLoad = 0f;
            timeScale = 1f; fixedDeltaTime = 0.02f; frameCount = 0;
        }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        static bool down, up, held;
        internal static bool pendingDown, pendingUp;
        public static Vector3 mousePosition { get; set; }
        public static Vector3 acceleration { get; set; }
        public static Touch[] touches { get; internal set; } = new Touch[0];
        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }
        /// <summary>
        /// Only the left button (0) is tracked, and other buttons always read false in this stub,
        /// unlike Unity.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
        public static bool GetMouseButton(int button) { return button == 0 && held; }

        internal static void BeginFrame()
        {
            down = pendingDown && !held;
            pendingDown = false;
            up = false;
            if (down) { held = true; return; }
            up = pendingUp && held;
            if (up) held = false;
            pendingUp = false;
        }
        internal static void Reset()
        {
            down = up = held = pendingDown = pendingUp = false;
            mousePosition = acceleration = Vector3.zero;
            touches = new Touch[0];
        }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1024;
        public static int height { get; set; } = 768;
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";
        public static string productName { get; set; } = "";
        public static string identifier { get; set; } = "";
        /// <summary>The engine's anti-tamper check: no stand-in passes it.</summary>
        public static bool genuine { get { return false; } }
        public static void LoadLevel(string name) { Engine.RequestLoad(name, null); }
        public static AsyncOperation LoadLevelAsync(string name)
        {
            var op = new AsyncOperation { progress = 0.9f };
            Engine.RequestLoad(name, op);
            return op;
        }
        /// <summary>
        /// Nothing is opened, unlike in Unity: the URL is only printed and recorded.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); Engine.OpenedUrls.Add(url); }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for the run, unlike Unity, which saves them between sessions.
        /// </summary>
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out var v) && v is int i ? i : defaultValue; }
        public static string GetString(string key) { return values.TryGetValue(key, out var v) && v is string s ? s : ""; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        /// <summary>Prints the exception's type, message and where it was thrown.</summary>
        public static void LogException(Exception exception)
        {
            string at = exception.StackTrace?.Split('\n')[0].Trim();
            Console.WriteLine(exception.GetType().FullName + ": " + exception.Message + (at != null ? " " + at : ""));
        }
        public static void LogWarning(object message, Object context) { Console.WriteLine(message); }
    }

    public static class AudioListener
    {
        public static bool pause { get; set; }
        public static float volume { get; set; } = 1f;
    }

    public static class RenderSettings
    {
        public static Color ambientLight { get; set; }
        public static Color fogColor { get; set; }
        public static float fogDensity { get; set; }
        public static bool fog { get; set; }
        public static Material skybox { get; set; }
    }

    public static class QualitySettings
    {
        public static int antiAliasing { get; set; }
    }
}

namespace UnityEngine.SceneManagement
{
    // Only a `using` names this namespace; a type must stand in it for the namespace to exist in this assembly.
    internal static class SceneManager { }
}
