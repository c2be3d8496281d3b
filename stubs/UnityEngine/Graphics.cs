// Plain stand-in for the Unity engine (not Unity's code): rendering, audio, animation and immediate-mode GUI types.
// They hold their values only: nothing is drawn or heard. What would be on screen or heard is listed in Engine.Shown.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object { }
    public enum TextureFormat { RGB24 = 3, RGBA32 = 4 }
    public class Texture2D : Texture
    {
        public int width, height;
        Color[] pixels;
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, false) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain)
        {
            this.width = width; this.height = height; pixels = new Color[width * height];
        }
        public void SetPixel(int x, int y, Color color) { if (x >= 0 && y >= 0 && x < width && y < height) pixels[y * width + x] = color; }
        public void SetPixels(Color[] colors, int miplevel) { Array.Copy(colors, pixels, Math.Min(colors.Length, pixels.Length)); }
        /// <summary>
        /// Apply does nothing in this stub, while in Unity it uploads the set pixels to the GPU and
        /// they are not drawn before that.
        /// </summary>
        public void Apply() { }
    }
    public class Sprite : Object { }
    public class Mesh : Object { }
    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();
        /// <summary>
        /// Set colours are kept in a separate table, so SetColor("_Color") leaves the color field
        /// as it was and GetColor does not read that field, unlike Unity, where Material.color is
        /// the "_Color" property.
        /// </summary>
        public void SetColor(string property, Color value) { properties[property] = value; }
        public Color GetColor(string property) { return properties.TryGetValue(property, out var v) ? (Color)v : Color.white; }
        public void SetTextureScale(string property, Vector2 scale) { properties[property + "_ST_scale"] = scale; }
        public void SetTextureOffset(string property, Vector2 offset) { properties[property + "_ST_offset"] = offset; }
    }
    public class AudioClip : Object { public float length; }

    public class Renderer : Component, IShown
    {
        public bool enabled = true;
        public Material material;
        bool IShown.Visible { get { return enabled; } }
        string IShown.ShownLine { get { return "Renderer " + name + (material == null ? "" : " " + material.mainTexture?.name + " " + material.color); } }
    }
    public class ParticleRenderer : Renderer { }
    public class ParticleEmitter : Component, IShown
    {
        public bool emit = true;
        public bool enabled = true;
        bool IShown.Visible { get { return enabled && emit; } }
        string IShown.ShownLine { get { return "ParticleEmitter " + name; } }
    }
    public class MeshFilter : Component { public Mesh mesh; }

    public class Camera : Behaviour, IShown
    {
        public float fieldOfView = 60f;
        public float orthographicSize = 5f;
        public bool orthographic;
        public float depth;
        public float[] layerCullDistances = new float[32];

        /// <summary>The first enabled camera tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                foreach (var go in Engine.objects)
                    if (go.activeInHierarchy && go.tag == "MainCamera")
                        foreach (var c in go.components)
                            if (c is Camera cam && cam.enabled && !cam.destroyed) return cam;
                return null;
            }
        }

        float Focal { get { return Screen.height * 0.5f / Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); } }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            if (orthographic)
            {
                float s = Screen.height * 0.5f / orthographicSize;
                return new Vector3(Screen.width * 0.5f + p.x * s, Screen.height * 0.5f + p.y * s, p.z);
            }
            float z = Math.Abs(p.z) < 1e-6f ? 1e-6f : p.z;
            return new Vector3(Screen.width * 0.5f + p.x / z * Focal, Screen.height * 0.5f + p.y / z * Focal, p.z);
        }

        bool IShown.Visible { get { return enabled; } }
        string IShown.ShownLine { get { return "Camera " + name + " at " + transform.position + " facing " + transform.eulerAngles + (orthographic ? " size " + orthographicSize : ""); } }
    }

    public class Light : Behaviour { public float intensity = 1f; }

    public class TextMesh : Component, IShown
    {
        public string text = "";
        public float characterSize = 1f;
        public Color color = Color.white;
        bool IShown.Visible { get { return GetComponent<Renderer>()?.enabled ?? true; } }
        string IShown.ShownLine { get { return "TextMesh " + name + " " + text; } }
    }

    /// <summary>Heard (a line in Engine.Shown) while it plays a clip at some volume and the listener is not paused.
    /// playOnAwake and loop are the scene's settings: it plays as its object wakes, and a clip that does not loop stops at its end.</summary>
    public class AudioSource : Behaviour, IShown
    {
        public AudioClip clip;
        public float volume = 1f, pitch = 1f, time;
        public bool playOnAwake = true, loop;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; time = 0f; }
        public void Stop() { isPlaying = false; }
        /// <summary>The clip plays on in real time (not while the listener is paused); past its end it starts again or stops.</summary>
        internal void Advance(float dt)
        {
            if (!isPlaying || clip == null || AudioListener.pause) return;
            time += dt * pitch;
            if (time < clip.length) return;
            if (loop && clip.length > 0f) time %= clip.length;
            else { isPlaying = false; time = 0f; }
        }
        bool IShown.Visible { get { return enabled && isPlaying && clip != null && volume > 0f && !AudioListener.pause; } }
        string IShown.ShownLine { get { return "AudioSource " + name + " " + clip.name; } }
    }

    public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    public class Animation : Behaviour, IShown
    {
        public WrapMode wrapMode;
        public bool isPlaying { get; private set; }
        public string playing;
        /// <summary>
        /// Both Play overloads return true and count as playing even when no such clip exists,
        /// while Unity returns false when the animation cannot be played.
        /// </summary>
        public bool Play() { isPlaying = true; return true; }
        public bool Play(string animation) { isPlaying = true; playing = animation; return true; }
        public void Stop() { isPlaying = false; }
        public void Stop(string animation) { if (playing == animation) isPlaying = false; }
        bool IShown.Visible { get { return enabled && isPlaying; } }
        string IShown.ShownLine { get { return "Animation " + name + " " + playing; } }
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public AnimationState this[string name]
        {
            // A name not seen before gets a new state here, while Unity gives null for a name that
            // has no clip.
            get { if (!states.TryGetValue(name, out var s)) states[name] = s = new AnimationState(); return s; }
        }
    }

    public class AnimationState
    {
        public WrapMode wrapMode;
        public int layer;
        public float speed = 1f;
    }

    /// <summary>Shown with the bools it holds set.</summary>
    public class Animator : Behaviour, IShown
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        bool IShown.Visible { get { return enabled && bools.ContainsValue(true); } }
        string IShown.ShownLine { get { return "Animator " + name + " " + string.Join(" ", bools.Where(b => b.Value).Select(b => b.Key)); } }
        /// <summary>
        /// Any name is stored here, while Unity logs a warning when the Animator has no parameter
        /// of that name.
        /// </summary>
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { return bools.TryGetValue(name, out var v) && v; }
    }

    public class GUIElement : Behaviour
    {
        public bool HitTest(Vector3 screenPosition)
        {
            // Only a GUITexture is hit-tested, so a GUIText always gives false here, unlike Unity,
            // which tests a GUIText against its text's screen rectangle.
            if (!(this is GUITexture t)) return false;
            Vector3 p = transform.position;
            Rect r = t.pixelInset;
            return new Rect(p.x * Screen.width + r.x, p.y * Screen.height + r.y, r.width, r.height).Contains(screenPosition);
        }
    }

    public class GUITexture : GUIElement, IShown
    {
        public Texture texture;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Rect pixelInset;
        bool IShown.Visible { get { return enabled && color.a > 0f; } }
        string IShown.ShownLine { get { return "GUITexture " + name + " " + texture?.name; } }
    }

    public class GUIText : GUIElement, IShown
    {
        public string text = "";
        public Color color = Color.white;
        bool IShown.Visible { get { return enabled; } }
        string IShown.ShownLine { get { return "GUIText " + name + " " + text; } }
    }

    public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

    public class GUISkin : Object { }
    public class GUIContent
    {
        public string text = "";
        public static GUIContent none { get { return new GUIContent(); } }
    }

    /// <summary>Immediate-mode GUI: each draw adds a line to Engine.Shown; Button is pressed in the frame the mouse goes up inside it.</summary>
    public static class GUI
    {
        public static Matrix4x4 matrix = Matrix4x4.identity;
        public static int depth;
        internal static void BeginFrame() { matrix = Matrix4x4.identity; }
        internal static void Reset() { matrix = Matrix4x4.identity; depth = 0; }

        /// <summary>A line with where it is drawn: the rectangle's x and y on the screen (GUI.matrix applied, y down from the top), rounded.</summary>
        static void Show(string kind, string what, Rect position)
        {
            Vector3 at = matrix.MultiplyPoint3x4(new Vector3(position.x, position.y, 0f));
            Engine.Shown.Add(kind + " " + Engine.Drawing + " " + what + " at " + Mathf.RoundToInt(at.x) + "," + Mathf.RoundToInt(at.y));
        }

        public static void DrawTexture(Rect position, Texture image) { Show("DrawTexture", image?.name, position); }
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { Show("DrawTexture", image?.name, position); }
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) { Show("DrawTexture", image?.name, position); }
        public static void Label(Rect position, string text) { Show("Label", text, position); }
        public static void Box(Rect position, GUIContent content) { Show("Box", content?.text, position); }
        public static bool Button(Rect position, string text) { Show("Button", text, position); return Clicked(position); }

        static bool Clicked(Rect position)
        {
            // Only the release is checked, so a press that began outside the button still clicks
            // it here, while Unity's GUI.Button also needs the press to start inside.
            if (!Input.GetMouseButtonUp(0)) return false;
            Vector3 m = Input.mousePosition;
            Vector3 p = matrix.inverse.MultiplyPoint3x4(new Vector3(m.x, Screen.height - m.y, 0f));
            return position.Contains(new Vector2(p.x, p.y));
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }
    public class Image : Graphic, IShown
    {
        public Sprite sprite;
        bool IShown.Visible { get { return enabled; } }
        string IShown.ShownLine { get { return "Image " + name + " " + sprite?.name; } }
    }
    public class Text : Graphic, IShown
    {
        public string text = "";
        bool IShown.Visible { get { return enabled; } }
        string IShown.ShownLine { get { return "Text " + name + " " + text; } }
    }
    public class Slider : Behaviour
    {
        /// <summary>
        /// Value is a plain field with no limits, while Unity's Slider keeps it between its
        /// minValue and maxValue.
        /// </summary>
        public float value;
    }
}

namespace UnityEngine.PostProcessing
{
    public class PostProcessingProfile : Object { }
}
