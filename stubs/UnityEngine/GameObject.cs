// Plain stand-in for the Unity engine (not Unity's code): GameObject and Transform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfValue = true;
        /// <summary>
        /// Any string can be set as a tag here, while Unity throws for a tag that is not defined in
        /// the project.
        /// </summary>
        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            var t = new Transform();
            t.go = this;
            components.Add(t);
            Engine.objects.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return activeSelfValue; } }
        public bool activeInHierarchy
        {
            get { return !destroyed && activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }
        /// <summary>The legacy flag: reads as activeInHierarchy, sets as SetActive.</summary>
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }

        public void SetActive(bool value)
        {
            if (activeSelfValue == value) return;
            if (!value)
            {
                bool was = activeInHierarchy;
                activeSelfValue = false;
                if (was) Deactivate();
            }
            else
            {
                activeSelfValue = true;
                Activate();
            }
        }

        internal void Activate()
        {
            if (!activeInHierarchy) return;
            foreach (var c in components.ToList())
                if (c is MonoBehaviour mb && !mb.destroyed)
                {
                    if (!mb.awoken) { mb.awoken = true; Engine.Message(mb, "Awake"); }
                    if (mb.enabled && !mb.destroyed) Engine.Message(mb, "OnEnable");
                }
                else if (c is AudioSource source && source.playOnAwake && source.enabled && source.clip != null) source.Play();
            foreach (Transform child in transform.children.ToList())
                if (child.gameObject.activeSelf) child.gameObject.Activate();
        }

        void Deactivate()
        {
            foreach (var c in components.ToList())
                if (c is MonoBehaviour mb && mb.awoken)
                {
                    if (mb.enabled) Engine.Message(mb, "OnDisable");
                    Engine.StopCoroutines(mb);
                }
            foreach (Transform child in transform.children.ToList())
                if (child.gameObject.activeSelf) child.gameObject.Deactivate();
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            if (c is MonoBehaviour mb && activeInHierarchy)
            {
                mb.awoken = true;
                Engine.Message(mb, "Awake");
                if (mb.enabled && !mb.destroyed) Engine.Message(mb, "OnEnable");
            }
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (var c in components) if (c is T t && !c.destroyed) return t;
            return default(T);
        }
        public Component GetComponent(Type type)
        {
            foreach (var c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }
        public Component GetComponent(string type)
        {
            foreach (var c in components) if (c.GetType().Name == type && !c.destroyed) return c;
            return null;
        }
        public T[] GetComponents<T>() { return components.Where(c => !c.destroyed).OfType<T>().ToArray(); }
        public T GetComponentInChildren<T>()
        {
            if (!activeInHierarchy) return default(T);
            T own = GetComponent<T>();
            if (own != null) return own;
            foreach (Transform child in transform.children)
            {
                T found = child.gameObject.GetComponentInChildren<T>();
                if (found != null) return found;
            }
            return default(T);
        }
        /// <summary>
        /// This also collects components on inactive objects, unlike Unity's
        /// GetComponentsInChildren with no argument, which leaves inactive objects out.
        /// </summary>
        public T[] GetComponentsInChildren<T>()
        {
            var all = new List<T>(GetComponents<T>());
            foreach (Transform child in transform.children) all.AddRange(child.gameObject.GetComponentsInChildren<T>());
            return all.ToArray();
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null); }
        /// <summary>
        /// A message that no component handles is dropped silently here, while Unity's SendMessage
        /// by default logs an error when no receiver is found.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var c in components.ToList())
                if (c is MonoBehaviour mb && !mb.destroyed) Engine.Message(mb, methodName, value);
        }

        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
                foreach (var root in Engine.objects.ToList())
                    if (root.transform.parent == null && root.name == parts[0] && root.activeInHierarchy)
                    {
                        Transform t = root.transform.Find(parts[1]);
                        if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                    }
                return null;
            }
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // A tag that is not defined gives an empty array here, unlike Unity, which throws.
            return Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
        }
    }


    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        internal Transform() { }

        public Transform parent { get { return parentTransform; } set { SetParent(value, true); } }
        public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }

        public void SetParent(Transform newParent) { SetParent(newParent, true); }
        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 pos = position; Quaternion rot = rotation; Vector3 scale = lossyScale;
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                Vector3 ps = newParent == null ? Vector3.one : newParent.lossyScale;
                localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            }
        }
        public void DetachChildren() { foreach (var c in children.ToList()) c.SetParent(null, true); }

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.gameObject.name == part);
                if (t == null) return null;
            }
            return t;
        }

        static float Div(float a, float b) { return b == 0f ? 0f : a / b; }

        public Vector3 lossyScale { get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); } }
        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
            set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
        public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }
        public Vector3 up { get { return rotation * Vector3.up; } }
        public Vector3 right { get { return rotation * Vector3.right; } }

        public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 l = Quaternion.Inverse(rotation) * (p - position), s = lossyScale;
            return new Vector3(Div(l.x, s.x), Div(l.y, s.y), Div(l.z, s.z));
        }
        public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
        public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }

        public void Translate(Vector3 translation) { position += TransformDirection(translation); }

        public void Rotate(Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers); }
        public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }

        public void LookAt(Transform target) { LookAt(target.position, Vector3.up); }
        public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }
        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            Vector3 dir = worldPosition - position;
            if (dir != Vector3.zero) rotation = Quaternion.LookRotation(dir, worldUp);
        }
    }
}
