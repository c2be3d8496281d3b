// Plain stand-in for the Unity engine (not Unity's code): plain rigid bodies, box colliders, triggers, collisions and raycasts.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
        FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
        FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
    }

    public enum CollisionDetectionMode { Discrete = 0, Continuous = 1, ContinuousDynamic = 2 }

    public class Rigidbody : Component
    {
        /// <summary>A scene setting: a body that is not Discrete does not pass through a solid collider within one step.</summary>
        public CollisionDetectionMode collisionDetectionMode;
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public float mass = 1f;
        public float drag;
        public float angularDrag = 0.05f;
        public bool useGravity = true;
        public bool isKinematic;
        public RigidbodyConstraints constraints;
        internal Vector3 force, torque;
        /// <summary>How far the physics step moved it, to tell the side it came in by.</summary>
        internal Vector3 moved;

        public bool freezeRotation
        {
            get { return (constraints & RigidbodyConstraints.FreezeRotation) == RigidbodyConstraints.FreezeRotation; }
            set { constraints = value ? constraints | RigidbodyConstraints.FreezeRotation : constraints & ~RigidbodyConstraints.FreezeRotation; }
        }
        public void AddForce(Vector3 f) { force += f; }
        public void AddRelativeForce(Vector3 f) { AddForce(transform.TransformDirection(f)); }
        public void AddRelativeTorque(Vector3 t) { torque += transform.TransformDirection(t); }
        public bool IsSleeping() { return velocity.sqrMagnitude < 1e-6f && angularVelocity.sqrMagnitude < 1e-6f; }
    }

    /// <summary>A box: its object's world position and lossy scale (1 x 1 x 1 scaled).</summary>
    public class Collider : Component
    {
        public bool isTrigger;
        public bool enabled = true;
        public Rigidbody attachedRigidbody
        {
            get { for (Transform t = transform; t != null; t = t.parent) { var rb = t.GetComponent<Rigidbody>(); if (rb != null) return rb; } return null; }
        }
        internal Vector3 Min { get { Vector3 s = transform.lossyScale; return transform.position - 0.5f * new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)); } }
        internal Vector3 Max { get { Vector3 s = transform.lossyScale; return transform.position + 0.5f * new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)); } }
    }

    public class WheelCollider : Collider { public float rpm; }
    /// <summary>Holds its body to the connected body: it moves with that body, with its velocity, until the joint is destroyed.</summary>
    public class HingeJoint : Component
    {
        public Rigidbody connectedBody;
        internal Vector3 offset;
        internal bool held;
    }

    public class Collision
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject { get { return collider.gameObject; } }
        public Transform transform { get { return collider.transform; } }
        public Rigidbody rigidbody { get { return collider.attachedRigidbody; } }
        public Vector3 relativeVelocity { get; internal set; }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; internal set; }
        public float distance { get; internal set; }
        public Collider collider { get; internal set; }
        public Transform transform { get { return collider?.transform; } }
        public Rigidbody rigidbody { get { return collider?.attachedRigidbody; } }
    }

    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask mask) { return mask.value; }
        public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
    }

    public static class Physics
    {
        public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);
        public const int DefaultRaycastLayers = ~(1 << 2);
        /// <summary>Unity's default physic material's friction, static and dynamic.</summary>
        const float Friction = 0.6f;
        /// <summary>How far inside a box a ray may start and still be on its face (a body resting on it).</summary>
        const float OnFace = 1e-3f;
        static readonly HashSet<(int, int)> ignored = new HashSet<(int, int)>();
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
        {
            var key = (Math.Min(layer1, layer2), Math.Max(layer1, layer2));
            if (ignore) ignored.Add(key); else ignored.Remove(key);
        }
        internal static void Reset() { ignored.Clear(); touching.Clear(); gravity = new Vector3(0f, -9.81f, 0f); }

        static IEnumerable<Collider> Colliders()
        {
            foreach (var go in Engine.objects.ToList())
                if (go.activeInHierarchy)
                    foreach (var c in go.components)
                        if (c is Collider col && col.enabled && !col.destroyed) yield return col;
        }

        internal static void Simulate(float dt)
        {
            foreach (var go in Engine.objects.ToList())
            {
                var rb = go.GetComponent<Rigidbody>();
                if (rb == null || !go.activeInHierarchy) { continue; }
                rb.moved = Vector3.zero;
                if (rb.isKinematic || Held(go) != null) { rb.force = rb.torque = Vector3.zero; continue; }
                Vector3 acc = rb.force / rb.mass + (rb.useGravity ? gravity : Vector3.zero);
                rb.velocity = (rb.velocity + acc * dt) * Mathf.Clamp01(1f - rb.drag * dt);
                rb.angularVelocity = (rb.angularVelocity + rb.torque / rb.mass * dt) * Mathf.Clamp01(1f - rb.angularDrag * dt);
                var c = rb.constraints;
                Vector3 v = rb.velocity, w = rb.angularVelocity;
                if ((c & RigidbodyConstraints.FreezePositionX) != 0) v.x = 0f;
                if ((c & RigidbodyConstraints.FreezePositionY) != 0) v.y = 0f;
                if ((c & RigidbodyConstraints.FreezePositionZ) != 0) v.z = 0f;
                if ((c & RigidbodyConstraints.FreezeRotationX) != 0) w.x = 0f;
                if ((c & RigidbodyConstraints.FreezeRotationY) != 0) w.y = 0f;
                if ((c & RigidbodyConstraints.FreezeRotationZ) != 0) w.z = 0f;
                rb.velocity = v; rb.angularVelocity = w;
                rb.force = rb.torque = Vector3.zero;
                rb.moved = v * dt;
                go.transform.position += rb.moved;
                if (rb.collisionDetectionMode != CollisionDetectionMode.Discrete) Sweep(rb);
                if (w.sqrMagnitude > 0f)
                    go.transform.rotation = Quaternion.AngleAxis(w.magnitude * dt * Mathf.Rad2Deg, w.normalized) * go.transform.rotation;
            }
            foreach (var go in Engine.objects.ToList())
            {
                HingeJoint joint = Held(go);
                if (joint == null) continue;
                Transform carrier = joint.connectedBody.transform;
                if (!joint.held) { joint.held = true; joint.offset = go.transform.position - carrier.position; }
                go.GetComponent<Rigidbody>().velocity = joint.connectedBody.velocity;
                go.transform.position = carrier.position + joint.offset;
            }
            Contacts();
        }

        /// <summary>Sets a continuous body back to where its box first meets a solid collider on this step's move, just inside it, so
        /// that the contact follows; boxes it was already inside are left to the contact step.</summary>
        static void Sweep(Rigidbody rb)
        {
            Collider own = rb.GetComponent<Collider>();
            if (own == null || own.isTrigger || rb.moved.sqrMagnitude == 0f) return;
            Vector3 half = (own.Max - own.Min) * 0.5f, start = own.transform.position - rb.moved;
            float first = 1f;
            foreach (var col in Colliders())
            {
                if (col.isTrigger || col.attachedRigidbody == rb || Ignored(own, col)) continue;
                // The path of the box's centre against the other box grown by half the box.
                if (Slab(start, rb.moved, col.Min - half, col.Max + half, out float t, out _) && t > 0f && t < first) first = t;
            }
            if (first < 1f) rb.transform.position = start + rb.moved * Math.Min(1f, first + 0.01f);
        }

        static bool Ignored(Collider a, Collider b)
        {
            return ignored.Contains((Math.Min(a.gameObject.layer, b.gameObject.layer), Math.Max(a.gameObject.layer, b.gameObject.layer)));
        }

        /// <summary>Where the line origin + t * d enters the box (t may be negative), and on which axis; false if it misses.</summary>
        static bool Slab(Vector3 origin, Vector3 d, Vector3 min, Vector3 max, out float tNear, out int axis)
        {
            tNear = float.NegativeInfinity;
            axis = -1;
            float tFar = float.PositiveInfinity;
            for (int k = 0; k < 3; k++)
            {
                float o = k == 0 ? origin.x : k == 1 ? origin.y : origin.z;
                float dir = k == 0 ? d.x : k == 1 ? d.y : d.z;
                float lo = k == 0 ? min.x : k == 1 ? min.y : min.z, hi = k == 0 ? max.x : k == 1 ? max.y : max.z;
                if (Math.Abs(dir) < 1e-9f) { if (o < lo || o > hi) return false; continue; }
                float t1 = (lo - o) / dir, t2 = (hi - o) / dir;
                if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
                if (t1 > tNear) { tNear = t1; axis = k; }
                tFar = Math.Min(tFar, t2);
            }
            return tNear <= tFar;
        }

        static HingeJoint Held(GameObject go)
        {
            var joint = go.GetComponent<HingeJoint>();
            return joint != null && !joint.destroyed && go.activeInHierarchy && go.GetComponent<Rigidbody>() != null
                && joint.connectedBody != null && !joint.connectedBody.destroyed ? joint : null;
        }

        static bool Overlap(Collider a, Collider b)
        {
            Vector3 amin = a.Min, amax = a.Max, bmin = b.Min, bmax = b.Max;
            return amin.x < bmax.x && amax.x > bmin.x && amin.y < bmax.y && amax.y > bmin.y && amin.z < bmax.z && amax.z > bmin.z;
        }

        static void Contacts()
        {
            var all = Colliders().ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider a = all[i], b = all[j];
                    Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
                    if (ra == null && rb == null || ra == rb) continue;
                    if (Ignored(a, b)) continue;
                    if (!Overlap(a, b)) continue;
                    var key = (a, b);
                    now.Add(key);
                    bool trigger = a.isTrigger || b.isTrigger;
                    bool fresh = !touching.Contains(key);
                    if (trigger) { Send(a, b, fresh ? "OnTriggerEnter" : "OnTriggerStay", b); Send(b, a, fresh ? "OnTriggerEnter" : "OnTriggerStay", a); continue; }
                    Vector3 va = ra != null ? ra.velocity : Vector3.zero, vb = rb != null ? rb.velocity : Vector3.zero;
                    Separate(a, b, ra, rb);
                    if (fresh)
                    {
                        Send(a, b, "OnCollisionEnter", new Collision { collider = b, relativeVelocity = vb - va });
                        Send(b, a, "OnCollisionEnter", new Collision { collider = a, relativeVelocity = va - vb });
                    }
                }
            foreach (var key in touching)
                if (!now.Contains(key) && key.Item1.isTrigger | key.Item2.isTrigger && !key.Item1.destroyed && !key.Item2.destroyed)
                {
                    Send(key.Item1, key.Item2, "OnTriggerExit", key.Item2);
                    Send(key.Item2, key.Item1, "OnTriggerExit", key.Item1);
                }
            touching.Clear();
            touching.UnionWith(now);
        }

        /// <summary>The body that moved into the other (of two, the one that moved further this step) stops along the contact normal:
        /// pushed back out of the side it came in by (the axis it reached last), or, if it was inside already, on the axis of least
        /// overlap; its velocity on that axis taken away, and its sliding velocity along the contact slowed by friction, as by
        /// Unity's default material (0.6, static and dynamic): by up to 0.6 times the velocity taken away, so a resting body stops.</summary>
        static void Separate(Collider a, Collider b, Rigidbody ra, Rigidbody rb)
        {
            bool movesA = ra != null && !ra.isKinematic, movesB = rb != null && !rb.isKinematic;
            Rigidbody mover = movesA && (!movesB || ra.moved.sqrMagnitude >= rb.moved.sqrMagnitude) ? ra : movesB ? rb : null;
            if (mover == null) return;
            Collider self = mover == ra ? a : b, other = mover == ra ? b : a;
            Vector3 smin = self.Min, smax = self.Max, omin = other.Min, omax = other.Max, d = mover.moved;
            float[] push = { omax.x - smin.x, omin.x - smax.x, omax.y - smin.y, omin.y - smax.y, omax.z - smin.z, omin.z - smax.z };
            int best = -1;
            float latest = -1f;
            for (int axis = 0; axis < 3; axis++)
            {
                // How far through this step's move the box reached the other on this axis (it was out on it before).
                float step = axis == 0 ? d.x : axis == 1 ? d.y : d.z, depth = step > 0f ? -push[2 * axis + 1] : step < 0f ? push[2 * axis] : 0f;
                if (step == 0f || depth > Math.Abs(step)) continue;
                float reached = 1f - depth / Math.Abs(step);
                if (reached > latest) { latest = reached; best = step > 0f ? 2 * axis + 1 : 2 * axis; }
            }
            if (best < 0)
            {
                best = 0;
                for (int k = 1; k < 6; k++) if (Math.Abs(push[k]) < Math.Abs(push[best])) best = k;
            }
            Vector3 shift = Vector3.zero, v = mover.velocity;
            float stopped = Math.Abs(best < 2 ? v.x : best < 4 ? v.y : v.z);
            if (best < 2) { shift.x = push[best]; v.x = 0f; } else if (best < 4) { shift.y = push[best]; v.y = 0f; } else { shift.z = push[best]; v.z = 0f; }
            mover.transform.position += shift;
            mover.velocity = v.magnitude <= Friction * stopped ? Vector3.zero : v - v.normalized * (Friction * stopped);
        }

        static void Send(Collider receiver, Collider other, string message, object arg)
        {
            receiver.gameObject.SendMessage(message, arg);
            Rigidbody body = receiver.attachedRigidbody;
            if (body != null && body.gameObject != receiver.gameObject) body.gameObject.SendMessage(message, arg);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            return Raycast(origin, direction, out hitInfo, Mathf.Infinity, DefaultRaycastLayers);
        }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            return Raycast(origin, direction, out hitInfo, maxDistance, DefaultRaycastLayers);
        }
        /// <summary>The nearest collider box the ray meets; a box the ray starts inside is not met, as in Unity; one it starts on
        /// (within a millimetre, as from a body resting on it) and goes into is met at distance 0.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default(RaycastHit);
            Vector3 d = direction.normalized;
            float best = maxDistance;
            bool found = false;
            foreach (var col in Colliders())
            {
                if ((layerMask & (1 << col.gameObject.layer)) == 0) continue;
                if (!Slab(origin, d, col.Min, col.Max, out float tNear, out int axis) || tNear < -OnFace || tNear > best) continue;
                tNear = Math.Max(0f, tNear);
                best = tNear;
                found = true;
                Vector3 n = Vector3.zero;
                float sign = -Math.Sign(axis == 0 ? d.x : axis == 1 ? d.y : d.z);
                if (axis == 0) n.x = sign; else if (axis == 1) n.y = sign; else n.z = sign;
                hitInfo = new RaycastHit { point = origin + d * tNear, distance = tNear, normal = n, collider = col };
            }
            return found;
        }
    }
}
