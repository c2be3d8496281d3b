// Plain stand-in for the Unity engine (not Unity's code): objects, components and the scripting base classes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";
        internal bool destroyed;
        internal bool keepOnLoad;

        public string name
        {
            get { return this is Component c && c.gameObject != null ? c.gameObject.name : objectName; }
            set { if (this is Component c && c.gameObject != null) c.gameObject.name = value; else objectName = value; }
        }

        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !(o == null); }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && this == null; }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { if (!ReferenceEquals(obj, null)) Engine.ScheduleDestroy(obj, Time.time + t); }
        public static void DestroyObject(Object obj) { Destroy(obj, 0f); }
        public static void DestroyObject(Object obj, float t) { Destroy(obj, t); }
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            // Unity ignores a non-root object here and logs a warning, but this stub marks that
            // object's root to be kept on load.
            if (go != null) go.transform.root.gameObject.keepOnLoad = true;
        }

        public static Object Instantiate(Object original) { return Cloner.Clone(original, null, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Cloner.Clone(original, position, rotation); }
        public static T Instantiate<T>(T original) where T : Object { return (T)Cloner.Clone(original, null, null); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Cloner.Clone(original, position, rotation); }
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go?.transform; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public Component GetComponent(string type) { return go.GetComponent(type); }
        public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
        public void SendMessage(string methodName) { go.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { go.SendMessage(methodName, value); }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (go != null && go.activeInHierarchy && this is MonoBehaviour)
                    Engine.Message(this, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        public bool useGUILayout = true;
        public static void print(object message) { Debug.Log(message); }

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
        public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time); }
    }

    public class YieldInstruction { }
    public class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal float waitUntil;
        internal int frame;
        internal object waitingFor;
        internal bool done;
    }
    public class AsyncOperation : YieldInstruction
    {
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
    }

    [AttributeUsage(AttributeTargets.Field)] public class SpaceAttribute : Attribute { public SpaceAttribute() { } public SpaceAttribute(float height) { } }
    [AttributeUsage(AttributeTargets.Field)] public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }

    /// <summary>Instantiate: clones an object's hierarchy and components, re-pointing references to the original's parts.</summary>
    static class Cloner
    {
        public static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            // Anything that is neither a GameObject nor a Component fails this cast with an
            // exception here, whereas Unity's Instantiate also clones assets such as materials.
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(source, map);
            copy.name = source.name + "(Clone)";
            foreach (var pair in map.ToList())
                if (pair.Value is Component c && !(c is Transform)) Repoint(c, map);
            copy.transform.position = position ?? source.transform.position;
            copy.transform.rotation = rotation ?? source.transform.rotation;
            copy.Activate();
            return map[original];
        }

        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name);
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.tag = source.tag;
            copy.layer = source.layer;
            copy.activeSelfValue = source.activeSelf;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            foreach (var c in source.components)
            {
                if (c is Transform) continue;
                // This is a shallow copy of every field. Unity copies only serialized fields, but
                // here private unserialized fields keep the original's values, and lists and other
                // reference objects stay shared with the original.
                var clone = (Component)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, null);
                clone.go = copy;
                clone.destroyed = false;
                if (clone is MonoBehaviour mb) { mb.awoken = false; mb.started = false; }
                copy.components.Add(clone);
                map[c] = clone;
            }
            foreach (Transform child in source.transform.children.ToList())
                CopyTree(child.gameObject, map).transform.SetParent(copy.transform, false);
            return copy;
        }

        static void Repoint(Component c, Dictionary<Object, Object> map)
        {
            // Only fields holding an Object, or an array of them, are re-pointed to the clone's
            // parts. References inside a List stay on the original's parts, unlike in Unity.
            for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(c);
                    if (v is Object o && map.TryGetValue(o, out var mapped)) f.SetValue(c, mapped);
                    else if (v is Array arr && typeof(Object).IsAssignableFrom(f.FieldType.GetElementType()))
                    {
                        var copyArr = (Array)arr.Clone();
                        for (int i = 0; i < copyArr.Length; i++)
                            if (copyArr.GetValue(i) is Object e && map.TryGetValue(e, out var me)) copyArr.SetValue(me, i);
                        f.SetValue(c, copyArr);
                    }
                }
        }
    }
}
