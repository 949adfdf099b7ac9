// Stand-in for Unity's physics, a plain one: Rigidbody integrates gravity, drag, forces and
// torques; colliders are their world bounds. Each fixed step a dynamic body's solid collider that
// overlaps a static solid one is pushed out along the shallowest axis and loses its speed into it
// (no friction, no bounce); pushed up, it also turns back toward upright on its collider, its
// angular velocity gaining (its up x the world's up) per second. OnTriggerEnter/Stay/Exit go to
// the scripts on both objects where the bounds overlap, one of them is a trigger and one has a
// Rigidbody.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }

    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezePosition = 14,
        FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezeRotation = 112, FreezeAll = 126
    }

    public class Rigidbody : Component
    {
        public float mass { get; set; } = 1;
        public float drag { get; set; }
        public float angularDrag { get; set; } = 0.05f;
        public bool useGravity { get; set; } = true;
        // A body made kinematic loses its speed, as in Unity: made dynamic again, it starts at rest.
        public bool isKinematic { get => kinematic; set { kinematic = value; if (value) velocity = angularVelocity = Vector3.zero; } }
        bool kinematic;
        public RigidbodyConstraints constraints { get; set; }
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }
        public float maxAngularVelocity { get; set; } = 7;
        public Vector3 position { get => transform.position; set => transform.position = value; }
        public Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }
        internal Vector3 force, torque;

        public void AddForce(Vector3 f, ForceMode mode = ForceMode.Force) { if (!isKinematic) velocity = Apply(ref force, velocity, f, mode); }
        public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force) => AddForce(new Vector3(x, y, z), mode);
        // The inertia is taken as the mass about every axis.
        public void AddTorque(Vector3 t, ForceMode mode = ForceMode.Force) { if (!isKinematic) angularVelocity = Apply(ref torque, angularVelocity, t, mode); }
        // Force and Acceleration gather until the next step; Impulse and VelocityChange act at once.
        Vector3 Apply(ref Vector3 gathered, Vector3 speed, Vector3 f, ForceMode mode)
        {
            switch (mode)
            {
                case ForceMode.Force: gathered += f; break;
                case ForceMode.Acceleration: gathered += f * mass; break;
                case ForceMode.Impulse: speed += f / mass; break;
                case ForceMode.VelocityChange: speed += f; break;
            }
            return speed;
        }
        public void AddTorque(float x, float y, float z, ForceMode mode = ForceMode.Force) => AddTorque(new Vector3(x, y, z), mode);

        internal void Integrate(float dt)
        {
            if (isKinematic) { force = torque = Vector3.zero; return; }
            var v = velocity + (force / mass + (useGravity ? Physics.gravity : Vector3.zero)) * dt;
            v *= Mathf.Clamp01(1 - drag * dt);
            var w = angularVelocity + torque / mass * dt;
            w *= Mathf.Clamp01(1 - angularDrag * dt);
            force = torque = Vector3.zero;
            var c = constraints;
            if ((c & RigidbodyConstraints.FreezePositionX) != 0) v.x = 0;
            if ((c & RigidbodyConstraints.FreezePositionY) != 0) v.y = 0;
            if ((c & RigidbodyConstraints.FreezePositionZ) != 0) v.z = 0;
            if ((c & RigidbodyConstraints.FreezeRotation) != 0)
            {
                var local = transform.InverseTransformDirection(w);
                if ((c & RigidbodyConstraints.FreezeRotationX) != 0) local.x = 0;
                if ((c & RigidbodyConstraints.FreezeRotationY) != 0) local.y = 0;
                if ((c & RigidbodyConstraints.FreezeRotationZ) != 0) local.z = 0;
                w = transform.TransformDirection(local);
            }
            w = Vector3.ClampMagnitude(w, maxAngularVelocity);
            velocity = v; angularVelocity = w;
            transform.position += v * dt;
            if (w.sqrMagnitude > 1e-12f)
                transform.rotation = (Quaternion.AngleAxis(w.magnitude * dt * Mathf.Rad2Deg, w) * transform.rotation).normalized;
        }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public Rigidbody attachedRigidbody
        {
            get { for (var t = transform; t != null; t = t.parent) { var r = t.GetComponent<Rigidbody>(); if (r != null) return r; } return null; }
        }
        protected virtual Bounds LocalBounds => new Bounds(Vector3.zero, Vector3.one);
        // The local box turned into world axes, following the transform's rotation and scale.
        public Bounds bounds
        {
            get
            {
                var lb = LocalBounds;
                var c = transform.TransformPoint(lb.center);
                var e = Vector3.Scale(lb.extents, transform.lossyScale);
                Vector3 ax = transform.rotation * new Vector3(e.x, 0, 0), ay = transform.rotation * new Vector3(0, e.y, 0), az = transform.rotation * new Vector3(0, 0, e.z);
                var ext = new Vector3(Mathf.Abs(ax.x) + Mathf.Abs(ay.x) + Mathf.Abs(az.x), Mathf.Abs(ax.y) + Mathf.Abs(ay.y) + Mathf.Abs(az.y), Mathf.Abs(ax.z) + Mathf.Abs(ay.z) + Mathf.Abs(az.z));
                return new Bounds(c, ext * 2);
            }
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        protected override Bounds LocalBounds => new Bounds(center, size);
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        protected override Bounds LocalBounds => new Bounds(center, Vector3.one * radius * 2);
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2;
        public int direction { get; set; } = 1;
        protected override Bounds LocalBounds
        {
            get
            {
                var s = Vector3.one * radius * 2;
                s[direction] = Mathf.Max(height, radius * 2);
                return new Bounds(center, s);
            }
        }
    }

    public class MeshCollider : Collider
    {
        public Mesh sharedMesh { get; set; }
        protected override Bounds LocalBounds => sharedMesh != null ? sharedMesh.bounds : base.LocalBounds;
    }

    public static class Physics
    {
        public static Vector3 gravity { get; set; } = new Vector3(0, -9.81f, 0);
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static void Reset() { touching.Clear(); gravity = new Vector3(0, -9.81f, 0); }

        static bool Live(Collider c) => !c.destroyed && c.enabled && c.gameObject.activeInHierarchy;

        internal static void Step(float dt)
        {
            var bodies = Player.objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Rigidbody>()).Where(r => r != null).ToList();
            foreach (var b in bodies) b.Integrate(dt);
            var colliders = Player.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Collider>()).Where(Live).ToList();
            var solid = colliders.Where(c => !c.isTrigger).Select(c => (c, rb: c.attachedRigidbody)).ToList();
            foreach (var (c, rb) in solid)
            {
                if (rb == null || rb.isKinematic) continue;
                foreach (var (s, srb) in solid)
                    if (srb == null) PushOut(c, rb, s, dt);
            }

            var now = new HashSet<(Collider, Collider)>();
            var boxes = colliders.Select(c => (c, b: c.bounds, rb: c.attachedRigidbody)).ToList();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    var (a, ab, arb) = boxes[i]; var (b, bb, brb) = boxes[j];
                    if (!(a.isTrigger || b.isTrigger) || (arb == null && brb == null) || arb == brb) continue;
                    if (ab.Intersects(bb)) now.Add((a, b));
                }
            foreach (var p in now) Notify(p, touching.Contains(p) ? "OnTriggerStay" : "OnTriggerEnter");
            foreach (var p in touching.ToList())
                if (!now.Contains(p))
                {
                    if (!p.Item1.destroyed && !p.Item2.destroyed) Notify(p, "OnTriggerExit");
                }
            touching.Clear();
            touching.UnionWith(now);
        }

        static void PushOut(Collider c, Rigidbody rb, Collider ground, float dt)
        {
            var a = c.bounds; var g = ground.bounds;
            if (!a.Intersects(g)) return;
            int axis = -1; float best = float.MaxValue, push = 0;
            for (int k = 0; k < 3; k++)
            {
                float up = g.max[k] - a.min[k], down = a.max[k] - g.min[k];
                if (up < best) { best = up; axis = k; push = up; }
                if (down < best) { best = down; axis = k; push = -down; }
            }
            var p = rb.transform.position; p[axis] += push; rb.transform.position = p;
            var v = rb.velocity;
            if (v[axis] * push < 0) { v[axis] = 0; rb.velocity = v; }
            if (axis == 1 && push > 0) rb.angularVelocity += Vector3.Cross(c.transform.up, Vector3.up) * dt;
        }

        static void Notify((Collider a, Collider b) p, string message)
        {
            Send(p.a, p.b, message);
            Send(p.b, p.a, message);
        }

        static void Send(Collider self, Collider other, string message)
        {
            var targets = new List<GameObject> { self.gameObject };
            var rb = self.attachedRigidbody;
            if (rb != null && rb.gameObject != self.gameObject) targets.Add(rb.gameObject);
            foreach (var g in targets)
                foreach (var m in g.components.OfType<MonoBehaviour>().ToList())
                    if (m.isActiveAndEnabled) Player.Send(m, message, other);
        }
    }
}
