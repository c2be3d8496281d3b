// Plain stand-in for the Unity engine (not Unity's code). Engine is the one class here that is not Unity's API:
// it does what Unity's player loop and a player's input devices do, so a host (the example, a test) can step frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static string Drawing;
        static string pendingLevel;
        static AsyncOperation pendingAsync;
        static int pendingFrame;

        /// <summary>Raised when a level load takes effect; the host builds that level's objects in its handler.</summary>
        public static Action<string> LevelLoaded;
        /// <summary>What the screen holds this frame: a line per draw or visible GUI element (kind, object, text or texture), camera,
        /// model, 3D text, particles, animation, sound heard, and the fog.</summary>
        public static readonly List<string> Shown = new List<string>();
        public static readonly List<string> OpenedUrls = new List<string>();

        class Invocation { public MonoBehaviour owner; public string method; public float due; }

        public static void Run(int frames, float deltaTime = 0.02f) { for (int i = 0; i < frames; i++) Step(deltaTime); }

        public static void Step(float deltaTime = 0.02f)
        {
            Time.Advance(deltaTime);
            Input.BeginFrame();
            Shown.Clear();
            ForEachBehaviour(mb => { if (!mb.started) { mb.started = true; Message(mb, "Start"); } });
            if (Time.timeScale > 0f)
            {
                // FixedUpdate runs once per stepped frame with that frame's deltaTime, and only
                // while timeScale is above zero, whereas Unity runs it zero or more times per
                // frame on its own fixed timestep.
                ForEachBehaviour(mb => Message(mb, "FixedUpdate"));
                Physics.Simulate(Time.deltaTime);
            }
            ForEachBehaviour(mb => Message(mb, "Update"));
            foreach (var go in objects.ToList()) foreach (var c in go.components) if (c is AudioSource source) source.Advance(deltaTime);
            RunInvokes();
            RunCoroutines();
            ForEachBehaviour(mb => Message(mb, "LateUpdate"));
            GUI.BeginFrame();
            ForEachBehaviour(mb => { Drawing = mb.name; Message(mb, "OnGUI"); });
            foreach (var go in objects.ToList())
                if (go.activeInHierarchy)
                    foreach (var c in go.components)
                        if (c is IShown s && s.Visible) Shown.Add(s.ShownLine);
            if (RenderSettings.fog) Shown.Add("Fog " + RenderSettings.fogDensity.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + RenderSettings.fogColor + ", ambient " + RenderSettings.ambientLight);
            DestroyDue();
            // An async load takes effect at the end of the frame after it was requested, with its
            // progress going straight to 1, while Unity's progress rises as the load goes on.
            if (pendingLevel != null && (pendingAsync == null || Time.frameCount > pendingFrame)) LoadNow();
        }

        /// <summary>Destroys every object and clears time, input and PlayerPrefs.</summary>
        public static void Reset()
        {
            foreach (var go in objects.ToList()) DestroyNow(go);
            objects.Clear(); coroutines.Clear(); invokes.Clear(); doomed.Clear(); Shown.Clear(); OpenedUrls.Clear();
            pendingLevel = null; pendingAsync = null;
            LevelLoaded = null;
            Time.Reset(); Input.Reset(); PlayerPrefs.DeleteAll(); Physics.Reset(); GUI.Reset();
            Screen.width = 1024; Screen.height = 768;
            Application.loadedLevelName = "";
            AudioListener.pause = false; AudioListener.volume = 1f;
        }

        // Input as a person gives it.
        public static void Press(Vector2 screenPoint) { Input.mousePosition = screenPoint; Input.pendingDown = true; }
        public static void Release() { Input.pendingUp = true; }
        public static void SetTouches(params Touch[] touches) { Input.touches = touches ?? new Touch[0]; }
        public static void Pause(bool paused) { Broadcast("OnApplicationPause", paused); }
        public static void Quit() { Broadcast("OnApplicationQuit", null); }

        static void Broadcast(string message, object arg)
        {
            ForEachBehaviour(mb => Message(mb, message, arg));
        }

        static void ForEachBehaviour(Action<MonoBehaviour> action)
        {
            foreach (var go in objects.ToList())
                foreach (var c in go.components.ToList())
                    if (c is MonoBehaviour mb && !mb.destroyed && mb.enabled && go.activeInHierarchy && mb.awoken)
                        action(mb);
        }

        internal static void RequestLoad(string level, AsyncOperation op)
        {
            pendingLevel = level; pendingAsync = op; pendingFrame = Time.frameCount;
        }

        static void LoadNow()
        {
            string level = pendingLevel;
            AsyncOperation op = pendingAsync;
            pendingLevel = null; pendingAsync = null;
            foreach (var go in objects.ToList())
                if (go.transform.parent == null && !go.keepOnLoad) DestroyNow(go);
            Application.loadedLevelName = level;
            Shown.Clear(); // the old level's screen went with it
            RenderSettings.fog = false; // each level brings its own lighting
            Time.timeSinceLevelLoad = 0f;
            if (op != null) { op.progress = 1f; op.isDone = true; }
            LevelLoaded?.Invoke(level);
        }

        // Messages: found by name at any access level, with or without their parameter; an IEnumerator form runs as a coroutine.
        static MethodInfo Find(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var m)) return m;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderByDescending(x => x.GetParameters().Length).FirstOrDefault();
            methods[(type, name)] = m;
            return m;
        }

        internal static void Message(Behaviour target, string name, object arg = null)
        {
            if (!(target is MonoBehaviour mb) || mb.destroyed) return;
            MethodInfo m = Find(mb.GetType(), name);
            if (m == null) return;
            var ps = m.GetParameters();
            object[] args = ps.Length == 0 ? null : new[] { arg ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
            object result;
            try { result = m.Invoke(mb, args); }
            // As Unity does with a script's exception: it is logged and the frame goes on with the next call.
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return; }
            if (result is IEnumerator routine) StartCoroutine(mb, routine);
        }

        // Coroutines.
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner };
            co.stack.Push(routine);
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (var co in coroutines.Where(c => c.owner == (object)owner).ToList())
            {
                co.done = true;
                coroutines.Remove(co);
            }
        }

        static void Advance(Coroutine co)
        {
            co.waitingFor = null;
            co.waitUntil = 0f;
            co.frame = Time.frameCount;
            while (co.stack.Count > 0)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); break; }
                if (!more)
                {
                    co.stack.Pop();
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                if (y is WaitForSeconds w) co.waitUntil = Time.time + w.seconds;
                else if (y is Coroutine || y is AsyncOperation) co.waitingFor = y;
                return;
            }
            co.done = true;
            coroutines.Remove(co);
        }

        static void RunCoroutines()
        {
            foreach (var co in coroutines.ToList())
            {
                if (co.done || co.frame >= Time.frameCount) continue;
                if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { co.done = true; coroutines.Remove(co); continue; }
                if (Time.time < co.waitUntil) continue;
                if (co.waitingFor is Coroutine other && !other.done) continue;
                if (co.waitingFor is AsyncOperation op && !op.isDone) continue;
                Advance(co);
            }
        }

        // Invoke.
        internal static void AddInvoke(MonoBehaviour owner, string method, float time)
        {
            invokes.Add(new Invocation { owner = owner, method = method, due = Time.time + time });
        }
        static void RunInvokes()
        {
            foreach (var inv in invokes.ToList())
            {
                if (inv.owner.destroyed) { invokes.Remove(inv); continue; }
                if (Time.time < inv.due) continue;
                invokes.Remove(inv);
                if (inv.owner.gameObject.activeInHierarchy) Message(inv.owner, inv.method);
            }
        }

        // Destroy.
        internal static void ScheduleDestroy(Object obj, float when) { doomed.Add(new KeyValuePair<Object, float>(obj, when)); }

        static void DestroyDue()
        {
            foreach (var pair in doomed.ToList())
                if (pair.Value <= Time.time)
                {
                    doomed.Remove(pair);
                    DestroyNow(pair.Key);
                }
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToList()) DestroyNow(child.gameObject);
                foreach (var c in go.components.ToList()) if (!(c is Transform)) DestroyNow(c);
                go.destroyed = true;
                go.transform.destroyed = true;
                go.transform.parent?.children.Remove(go.transform);
                objects.Remove(go);
            }
            else if (obj is Transform t) DestroyNow(t.gameObject);
            else if (obj is Component c)
            {
                if (c is MonoBehaviour mb)
                {
                    if (mb.awoken && mb.enabled && c.gameObject.activeInHierarchy) Message(mb, "OnDisable");
                    if (mb.awoken) Message(mb, "OnDestroy");
                    StopCoroutines(mb);
                    invokes.RemoveAll(i => i.owner == (object)mb);
                }
                c.destroyed = true;
                c.gameObject?.components.Remove(c);
            }
            else obj.destroyed = true;
        }
    }

    /// <summary>A component that adds a line to Engine.Shown while it is visible.</summary>
    internal interface IShown
    {
        bool Visible { get; }
        string ShownLine { get; }
    }
}
