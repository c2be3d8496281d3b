using System;
using UnityEngine;
using Xunit;

// The scripts keep static state, as in Unity: the tests run one at a time, each from a clean engine.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Does the host's part for a test: a clean engine, and objects built as a level holds them.</summary>
    public abstract class Host : IDisposable
    {
        protected Host() { Engine.Reset(); }
        public void Dispose() { Engine.Reset(); }

        /// <summary>A new object with the given components, attached and awake as a level's objects are.</summary>
        protected static GameObject Make(string name, params Type[] components)
        {
            var go = new GameObject(name);
            foreach (var t in components) go.AddComponent(t);
            return go;
        }

        /// <summary>A child of the parent at its origin, with the given components.</summary>
        protected static GameObject Child(GameObject parent, string name, params Type[] components)
        {
            var go = new GameObject(name);
            go.transform.SetParent(parent.transform, false);
            foreach (var t in components) go.AddComponent(t);
            return go;
        }

        static GameObject prefabs;

        /// <summary>A prefab: an asset outside the level, held under an inactive object so its scripts never run; its clones are live.</summary>
        protected static GameObject Prefab(string name, params Type[] components)
        {
            if (prefabs == null) { prefabs = new GameObject("prefabs"); prefabs.SetActive(false); }
            return Child(prefabs, name, components);
        }

        /// <summary>A tap (press, a frame, release, a frame) at a screen point, by default (512, 500).</summary>
        protected static void Tap(Vector2? at = null)
        {
            Engine.Press(at ?? new Vector2(512f, 500f));
            Engine.Step();
            Engine.Release();
            Engine.Step();
        }

        /// <summary>A 1 x 1 texture of the given name.</summary>
        protected static Texture2D Tex(string name) { return new Texture2D(1, 1) { name = name }; }

        /// <summary>Whether this frame draws that line (kind, object, texture), wherever it is drawn.</summary>
        protected static bool Drawn(string line) { return Engine.Shown.Exists(s => s.StartsWith(line + " at ")); }

        /// <summary>Steps frames until the level has loaded, or fails after the given number.</summary>
        protected static void StepUntilLoaded(string level, int frames = 200)
        {
            for (int i = 0; i < frames && Application.loadedLevelName != level; i++) Engine.Step();
            Assert.Equal(level, Application.loadedLevelName);
        }
    }
}
