// Stand-in for UnityEngine's physics: a collider is its object's box (a unit box scaled by the
// transform); Raycast finds the nearest one on the ray; triggers report enter and exit of
// overlapping boxes; a Rigidbody moves by its velocity under gravity and rests on the collider
// under it, where friction stops its sliding. WheelCollider drives its body forward by its torque.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode
    {
        Force,
        Impulse = 1,
        VelocityChange = 2,
        Acceleration = 5
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public float distance;
        public Collider collider;

        public Transform transform => collider != null ? collider.transform : null;
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;

        public Rigidbody attachedRigidbody => GetComponentInParent<Rigidbody>();

        /// <summary>The box's size before the transform's scale.</summary>
        internal virtual Vector3 Size => Vector3.one;

        internal bool Active => enabled && !destroyed && gameObject.activeInHierarchy;

        internal Vector3 HalfExtents
        {
            get
            {
                Vector3 s = Size;
                s.Scale(transform.lossyScale);
                return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)) * 0.5f;
            }
        }

        /// <summary>The distance along the ray to the box, or -1 when missed or when the ray starts inside.</summary>
        internal float Intersect(Vector3 origin, Vector3 direction)
        {
            Quaternion inv = Quaternion.Inverse(transform.rotation);
            Vector3 o = inv * (origin - transform.position);
            Vector3 d = inv * direction;
            Vector3 h = HalfExtents;
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, hs = { h.x, h.y, h.z };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(ds[i]) < 1e-8f)
                {
                    if (os[i] < -hs[i] || os[i] > hs[i])
                    {
                        return -1;
                    }
                    continue;
                }
                float t1 = (-hs[i] - os[i]) / ds[i], t2 = (hs[i] - os[i]) / ds[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            return near <= far && near >= 0 ? near : -1;
        }

        /// <summary>The world-aligned bounds of the turned box.</summary>
        internal (Vector3 min, Vector3 max) Bounds()
        {
            Vector3 h = HalfExtents;
            Quaternion r = transform.rotation;
            Vector3 ax = r * new Vector3(h.x, 0, 0), ay = r * new Vector3(0, h.y, 0), az = r * new Vector3(0, 0, h.z);
            var e = new Vector3(
                Math.Abs(ax.x) + Math.Abs(ay.x) + Math.Abs(az.x),
                Math.Abs(ax.y) + Math.Abs(ay.y) + Math.Abs(az.y),
                Math.Abs(ax.z) + Math.Abs(ay.z) + Math.Abs(az.z));
            Vector3 c = transform.position;
            return (c - e, c + e);
        }
    }

    /// <summary>
    /// Always a unit box centred on the object and scaled by the transform; Unity's BoxCollider
    /// also has size and center properties, which this stub lacks.
    /// </summary>
    public class BoxCollider : Collider
    {
    }

    public class CapsuleCollider : Collider
    {
        public float height = 2f;
        public float radius = 0.5f;

        /// <summary>
        /// The capsule is treated as a box of these extents; Unity collides with a real capsule, so
        /// rounded ends and corners differ.
        /// </summary>
        internal override Vector3 Size => new Vector3(radius * 2, height, radius * 2);
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
        public bool useGravity = true;
        public float mass = 1f;

        /// <summary>
        /// The velocity changes at once here; Unity gathers forces and changes the velocity only at
        /// the next physics step.
        /// </summary>
        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            switch (mode)
            {
                case ForceMode.Force:
                    velocity += force * (Time.fixedDeltaTime / mass);
                    break;
                case ForceMode.Acceleration:
                    velocity += force * Time.fixedDeltaTime;
                    break;
                case ForceMode.Impulse:
                    velocity += force / mass;
                    break;
                default:
                    velocity += force;
                    break;
            }
        }

        public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force) => AddForce(new Vector3(x, y, z), mode);

        internal override void EngineFixedUpdate()
        {
            if (isKinematic)
            {
                return;
            }
            float dt = Time.fixedDeltaTime;
            if (useGravity)
            {
                velocity += Physics.gravity * dt;
            }
            Vector3 step = velocity * dt;
            Vector3 pos = transform.position;
            // Only falling or resting movement is stopped, by one downward ray from the centre;
            // sideways and upward steps pass through colliders, unlike Unity's collision solver.
            if (step.y <= 0)
            {
                Collider own = GetComponent<Collider>();
                float half = own != null ? own.HalfExtents.y : 0f;
                if (Physics.Raycast(pos, -Vector3.up, out RaycastHit hit, half - step.y + 0.01f, Physics.DefaultRaycastLayers, this))
                {
                    step.y = hit.point.y + half - pos.y;
                    velocity.y = 0;
                    // Friction (half of gravity) slows the sliding; a body on wheels rolls instead.
                    if (GetComponentInChildren<WheelCollider>() == null)
                    {
                        float slow = -0.5f * Physics.gravity.y * dt;
                        velocity = velocity.magnitude <= slow ? Vector3.zero : velocity - velocity.normalized * slow;
                    }
                }
            }
            transform.position = pos + step;
        }
    }

    public class WheelCollider : Collider
    {
        public float motorTorque;
        public float brakeTorque;
        float steer;
        float spin;

        /// <summary>A non-finite angle is refused, as the engine refuses it; the last one stays.</summary>
        public float steerAngle
        {
            get => steer;
            set => steer = float.IsFinite(value) ? value : steer;
        }

        public float radius = 0.5f;
        public float rpm;

        /// <summary>The wheel's place, turned by the steering and rolled by its rpm.</summary>
        public void GetWorldPose(out Vector3 pos, out Quaternion quat)
        {
            pos = transform.position;
            quat = transform.rotation * Quaternion.Euler(0, steerAngle, 0) * Quaternion.Euler(spin, 0, 0);
        }

        /// <summary>Torque pushes the body along its forward axis, brakes slow it, steering turns it; rpm follows the speed.</summary>
        internal override void EngineFixedUpdate()
        {
            Rigidbody body = attachedRigidbody;
            if (body == null || body.isKinematic)
            {
                return;
            }
            float dt = Time.fixedDeltaTime;
            Transform car = body.transform;
            float speed = Vector3.Dot(body.velocity, car.forward);
            speed += motorTorque / (radius * body.mass) * dt;
            if (brakeTorque > 0)
            {
                float slow = brakeTorque / (radius * body.mass) * dt;
                speed = Math.Abs(speed) <= slow ? 0 : speed - Math.Sign(speed) * slow;
            }
            if (steerAngle != 0)
            {
                car.Rotate(new Vector3(0, steerAngle * speed * dt * 0.5f, 0), Space.World);
            }
            body.velocity = car.forward * speed + new Vector3(0, body.velocity.y, 0);
            rpm = speed / (2 * Mathf.PI * radius) * 60f;
            spin = (spin + rpm * 6f * dt) % 360f;
        }
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = ~(1 << 2);

        public static Vector3 gravity = new Vector3(0, -9.81f, 0);

        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static void Reset() => touching.Clear();

        static IEnumerable<Collider> Colliders() =>
            Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<Collider>().Where(c => c.enabled && !(c is WheelCollider));

        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) =>
            Raycast(origin, direction, out _, maxDistance);

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers) =>
            Raycast(origin, direction, out hitInfo, maxDistance, layerMask, null);

        internal static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask, Rigidbody ignore)
        {
            hitInfo = default;
            Vector3 dir = direction.normalized;
            float best = maxDistance;
            bool found = false;
            foreach (Collider c in Colliders())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0 || (ignore != null && (c.isTrigger || c.attachedRigidbody == ignore)))
                {
                    continue;
                }
                float t = c.Intersect(origin, dir);
                if (t >= 0 && t <= best)
                {
                    best = t;
                    found = true;
                    hitInfo = new RaycastHit { point = origin + dir * t, distance = t, collider = c };
                }
            }
            return found;
        }

        /// <summary>OnTriggerEnter and OnTriggerExit for pairs with a trigger and a Rigidbody whose boxes start or stop overlapping.</summary>
        internal static void UpdateTriggers()
        {
            var all = Colliders().Select(c => (c, c.Bounds(), c.attachedRigidbody)).ToList();
            var now = new HashSet<(Collider, Collider)>();
            foreach (var (trigger, tb, tr) in all.Where(a => a.c.isTrigger))
            {
                foreach (var (other, ob, or) in all)
                {
                    if (other == trigger || (tr == null && or == null) || tr == or || (other.isTrigger && now.Contains((other, trigger))))
                    {
                        continue;
                    }
                    bool overlap = tb.min.x <= ob.max.x && tb.max.x >= ob.min.x && tb.min.y <= ob.max.y && tb.max.y >= ob.min.y
                        && tb.min.z <= ob.max.z && tb.max.z >= ob.min.z;
                    if (overlap)
                    {
                        now.Add((trigger, other));
                        if (!touching.Contains((trigger, other)))
                        {
                            Notify("OnTriggerEnter", trigger, other);
                        }
                    }
                }
            }
            foreach (var pair in touching)
            {
                if (!now.Contains(pair) && pair.Item1.Active && pair.Item2.Active)
                {
                    Notify("OnTriggerExit", pair.Item1, pair.Item2);
                }
            }
            touching.Clear();
            touching.UnionWith(now);
        }

        static void Notify(string message, Collider a, Collider b)
        {
            Send(message, a, b);
            Send(message, b, a);
        }

        static void Send(string message, Collider to, Collider other)
        {
            var targets = new List<GameObject> { to.gameObject };
            Rigidbody body = to.attachedRigidbody;
            if (body != null && body.gameObject != to.gameObject)
            {
                targets.Add(body.gameObject);
            }
            foreach (GameObject go in targets)
            {
                foreach (MonoBehaviour m in go.components.OfType<MonoBehaviour>().ToArray())
                {
                    if (go.activeInHierarchy)
                    {
                        Engine.Send(m, message, other);
                    }
                }
            }
        }
    }
}
