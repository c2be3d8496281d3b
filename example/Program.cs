// The start: a console host that boots the game on the engine stand-in and gives it a player's input,
// one command a line from standard input. Scenes are not written: Levels builds each level's objects.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// Reads one command per line from standard input and drives the engine frame by frame for each
    /// command.
    /// </summary>
    static class Program
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        /// <summary>
        /// Sets the level builder before the menu is loaded, so that load already has a builder.
        /// Two frames then run before the first prompt. The loop ends on "quit", which calls
        /// Engine.Quit, or at end of input, which does not.
        /// </summary>
        static void Main()
        {
            Engine.LevelLoaded = Levels.Build;
            Application.LoadLevel("Main_menu");
            Engine.Run(2);
            Console.WriteLine("Level: " + Application.loadedLevelName + ". Commands: tap X Y, drag X1 Y1 X2 Y2, tilt X Y Z, press CLASS.METHOD [ARG], wait SECONDS, background, foreground, show, quit");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                // Splitting on spaces and tabs with empty entries dropped lets any run of blanks
                // separate words; blank lines and lines starting with # are skipped.
                string[] a = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (a.Length == 0 || a[0].StartsWith("#")) continue;
                if (a[0] == "quit") { Engine.Quit(); break; }
                // Only argument errors are reported, and the loop goes on after them. These are a
                // word that is not a number, a missing word, an ARG that cannot be converted, or a
                // method needing more parameters than one. Any other exception ends the program.
                try { Run(a); }
                catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is InvalidCastException || e is TargetParameterCountException) { Console.WriteLine("Bad arguments: " + line); }
            }
        }

        /// <summary>
        /// Parses with the invariant culture, so "1.5" reads the same under any machine locale;
        /// "1,5" or "x" throws FormatException, which Main reports.
        /// </summary>
        static float F(string s) { return float.Parse(s, Inv); }

        /// <summary>One frame in which a finger touches the screen, as a phone gives it beside the mouse events.</summary>
        static void Finger(TouchPhase phase, Vector2 position, Vector2 delta)
        {
            Engine.SetTouches(new Touch { phase = phase, position = position, deltaPosition = delta });
            Engine.Step();
        }

        static void Run(string[] a)
        {
            switch (a[0])
            {
                // A tap spans two frames: press and Began together, then release and Ended. The
                // touch list is then emptied so later frames carry no finger.
                case "tap":
                    Vector2 at = new Vector2(F(a[1]), F(a[2]));
                    Engine.Press(at);
                    Finger(TouchPhase.Began, at, default(Vector2));
                    Engine.Release();
                    Finger(TouchPhase.Ended, at, default(Vector2));
                    Engine.SetTouches();
                    break;
                case "drag":
                    Vector2 from = new Vector2(F(a[1]), F(a[2])), to = new Vector2(F(a[3]), F(a[4]));
                    Engine.Press(from);
                    Finger(TouchPhase.Began, from, default(Vector2));
                    // Ten Moved frames walk mouse and finger from start to end. For drag 0 0 100
                    // 50 they pass 10,5 then 20,10 up to 100,50, each with delta 10,5.
                    for (int i = 1; i <= 10; i++)
                    {
                        Input.mousePosition = Vector2.Lerp(from, to, i / 10f);
                        Finger(TouchPhase.Moved, Input.mousePosition, (Vector3)(to - from) / 10f);
                    }
                    Engine.Release();
                    Finger(TouchPhase.Ended, to, default(Vector2));
                    Engine.SetTouches();
                    break;
                case "tilt":
                    Input.acceleration = new Vector3(F(a[1]), F(a[2]), F(a[3]));
                    Engine.Step();
                    break;
                case "press":
                    Press(a[1], a.Length > 2 ? a[2] : null);
                    Engine.Step();
                    break;
                case "wait":
                    // Divides the seconds by 0.02 and rounds, never going below one frame: wait 1
                    // runs 50, while wait 0.001 or a negative time runs 1.
                    Engine.Run(Mathf.Max(1, Mathf.RoundToInt(F(a[1]) / 0.02f)));
                    break;
                case "background":
                    // The pause change is followed by one frame so that scripts get an Update in
                    // the new state.
                    Engine.Pause(true);
                    Engine.Step();
                    break;
                case "foreground":
                    Engine.Pause(false);
                    Engine.Step();
                    break;
                case "show":
                    Console.WriteLine("Level: " + Application.loadedLevelName);
                    // Engine.Shown is the same list that Press checks to decide whether a button
                    // is on the screen.
                    foreach (string shown in Engine.Shown) Console.WriteLine("  " + shown);
                    break;
                default:
                    Console.WriteLine("Unknown command: " + a[0]);
                    break;
            }
        }

        /// <summary>A UI button or slider the scene wires: calls that public method on that component of the level.</summary>
        static void Press(string target, string arg)
        {
            string[] parts = target.Split('.');
            if (parts.Length != 2) { Console.WriteLine("Use press CLASS.METHOD [ARG]"); return; }
            Component component = null;
            foreach (var go in Levels.Objects())
            {
                // Matches the type's short name without its namespace, so the first object from
                // Levels.Objects holding such a component wins.
                component = go.GetComponents<Component>().FirstOrDefault(c => c.GetType().Name == parts[0]);
                if (component != null) break;
            }
            if (component == null) { Console.WriteLine("No " + parts[0] + " in this level"); return; }
            // A button is its picture (an Image or GUITexture on it or its children): one that the last frame did not show cannot be touched.
            var pictures = component.gameObject.GetComponentsInChildren<UnityEngine.UI.Image>().Select(p => "Image " + p.name)
                .Concat(component.gameObject.GetComponentsInChildren<GUITexture>().Select(p => "GUITexture " + p.name)).ToList();
            // A component with no Image or GUITexture can always be pressed. Otherwise at least
            // one of its pictures must appear in Engine.Shown as its kind and name followed by a
            // space.
            if (pictures.Count > 0 && !pictures.Any(p => Engine.Shown.Any(s => s.StartsWith(p + " "))))
            {
                Console.WriteLine(parts[0] + "'s button is not on the screen");
                return;
            }
            // Only public instance methods are found; static methods cannot be pressed.
            MethodInfo method = component.GetType().GetMethod(parts[1], BindingFlags.Public | BindingFlags.Instance);
            if (method == null) { Console.WriteLine(parts[0] + " has no public method " + parts[1]); return; }
            ParameterInfo[] ps = method.GetParameters();
            // Only the first parameter is filled, from ARG or "0" when ARG is absent. For example,
            // press X.M 0.5 passes 0.5f to a float parameter but fails on an int parameter, which
            // Main reports as bad arguments.
            object[] args = ps.Length == 0 ? null : new object[] { Convert.ChangeType(arg ?? "0", ps[0].ParameterType, Inv) };
            // An exception thrown inside the called method arrives wrapped; logging its inner
            // exception keeps the command loop running.
            try { method.Invoke(component, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }
    }
}
