// Stand-in for the Unity engine: assets and built-in components. Nothing is drawn or heard; animators and
// audio sources record what they were asked to play, colliders give bounds for raycasts, agents walk.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AudioClip : Object { }
    public class Sprite : Object { }
    public class Material : Object { }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        static readonly Dictionary<int, string> hashes = new Dictionary<int, string>();
        /// <summary>What the scripts asked for, in order: state names played and triggers set.</summary>
        public List<string> Played { get; private set; } = new List<string>();
        public List<string> Triggers { get; private set; } = new List<string>();

        public static int StringToHash(string name)
        {
            int h = name.Aggregate(17, (a, ch) => unchecked(a * 31 + ch));
            lock (hashes) hashes[h] = name;
            return h;
        }
        /// <summary>
        /// Both Play overloads only record the state name, the second ignoring layer and time;
        /// Unity's Animator switches to that state.
        /// </summary>
        public void Play(string stateName) => Played.Add(stateName);
        public void Play(string stateName, int layer, float normalizedTime) => Played.Add(stateName);
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;
        public void SetTrigger(string name) => Triggers.Add(name);
        public void SetTrigger(int id) { lock (hashes) Triggers.Add(hashes.TryGetValue(id, out string n) ? n : id.ToString()); }
        internal override void Attached() { Played = new List<string>(Played); Triggers = new List<string>(Triggers); }
    }

    public class Animation : Behaviour
    {
        public int PlayCount { get; private set; }
        /// <summary>
        /// This always counts the call and returns true; Unity's Animation.Play returns false when
        /// there is no default clip to play.
        /// </summary>
        public bool Play() { PlayCount++; return true; }
    }

    public class AudioSource : Behaviour
    {
        /// <summary>Names of the clips played, in order.</summary>
        public List<string> Played { get; private set; } = new List<string>();
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public float pitch { get; set; } = 1;
        public float volume { get; set; } = 1;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying turns true here and never goes back to false, whereas in Unity it goes false
        /// when a non-looping clip ends or the source is stopped.
        /// </summary>
        public void Play() { isPlaying = true; Played.Add(clip?.name ?? "(none)"); }
        public void PlayOneShot(AudioClip c) => Played.Add(c?.name ?? "(none)");
        internal override void Attached() => Played = new List<string>(Played);
    }

    public class Renderer : Component
    {
        public Material material { get; set; }
        public Rendering.ShadowCastingMode shadowCastingMode { get; set; }
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }

    public class TextMesh : Component
    {
        public string text { get; set; } = "";
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        /// <summary>
        /// CapsuleCollider and SphereCollider keep these defaults, so their bounds are a unit cube
        /// scaled by the transform, not the radius and height that Unity would use.
        /// </summary>
        protected virtual Vector3 LocalCenter => Vector3.zero;
        protected virtual Vector3 LocalSize => Vector3.one;
        public Bounds bounds
        {
            get
            {
                Vector3 s = Vector3.Scale(transform.lossyScale, LocalSize);
                return new Bounds(transform.TransformPoint(LocalCenter), new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)));
            }
        }
    }
    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        protected override Vector3 LocalCenter => center;
        protected override Vector3 LocalSize => size;
    }
    public class CapsuleCollider : Collider { }
    public class SphereCollider : Collider { }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
    }

    public class Collision
    {
        public Collision(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; }
        public Transform transform => gameObject.transform;
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// This is a fixed 800x480 screen, where Unity uses the size of the real screen or window.
        /// </summary>
        public const float ScreenWidth = 800, ScreenHeight = 480;
        public float fieldOfView { get; set; } = 60;

        public static Camera main => Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.CompareTag("MainCamera"));

        float TanHalf => (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);

        /// <summary>A perspective ray through the pixel, on an 800x480 screen.</summary>
        public Ray ScreenPointToRay(Vector3 pos)
        {
            float nx = 2 * pos.x / ScreenWidth - 1, ny = 2 * pos.y / ScreenHeight - 1;
            var local = new Vector3(nx * TanHalf * ScreenWidth / ScreenHeight, ny * TanHalf, 1);
            return new Ray(transform.position, transform.rotation * local);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            if (l.z <= 0) return new Vector3(-1, -1, l.z);
            float nx = l.x / l.z / (TanHalf * ScreenWidth / ScreenHeight), ny = l.y / l.z / TanHalf;
            return new Vector3((nx + 1) * ScreenWidth / 2, (ny + 1) * ScreenHeight / 2, l.z);
        }
    }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { On, ShadowsOnly }
}

namespace UnityEngine.AI
{
    /// <summary>Walks its object straight toward the destination at its speed; no navigation mesh.</summary>
    public class NavMeshAgent : Behaviour
    {
        Vector3 destination;
        bool hasPath;
        public float speed { get; set; } = 3.5f;
        public bool isStopped { get; set; }
        public float remainingDistance => hasPath ? Vector3.Distance(transform.position, destination) : 0;

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            hasPath = true;
            return true;
        }

        internal override void Attached() => gameObject.engine.tickers.Add(this);
        internal override void Tick()
        {
            if (hasPath && !isStopped)
                transform.position = Vector3.MoveTowards(transform.position, destination, speed * Time.deltaTime);
        }
    }
}
