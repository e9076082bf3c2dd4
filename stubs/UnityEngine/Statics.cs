// Stand-in for the Unity engine: time, input, application, PlayerPrefs, log, resources, physics queries,
// render settings, yield instructions and attributes, all working on Engine.Current.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime => Engine.Current.deltaTime;
        public static float timeScale { get => Engine.Current.timeScale; set => Engine.Current.timeScale = value; }
    }

    public enum KeyCode
    {
        Escape, Space, Q
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.Current.keysDown.Contains(key);
        /// <summary>
        /// A button name not in the set gives false here, unlike Unity, which throws for a button
        /// not set up in the input manager.
        /// </summary>
        public static bool GetButtonDown(string button) => Engine.Current.buttonsDown.Contains(button);
        public static bool GetMouseButtonDown(int button) => Engine.Current.mouseDown[button];
        public static Vector3 mousePosition => Engine.Current.mousePosition;
        /// <summary>
        /// Any axis name missing from the dictionary gives 0, unlike Unity, which throws for an
        /// axis not set up in the input manager.
        /// </summary>
        public static float GetAxis(string axis) => Engine.Current.axes.TryGetValue(axis, out float v) ? v : 0;
    }

    public enum SystemLanguage { English, Korean, Portuguese, Russian, Spanish, Thai }

    public static class Application
    {
        public static SystemLanguage systemLanguage => Engine.Current.Language;
        public static int targetFrameRate { get => Engine.Current.TargetFrameRate; set => Engine.Current.TargetFrameRate = value; }
        /// <summary>
        /// Records and logs the link; unlike Unity, the call itself opens nothing.
        /// </summary>
        public static void OpenURL(string url) { Engine.Current.OpenedUrls.Add(url); Debug.Log("OpenURL " + url); }
        /// <summary>
        /// Sets a flag and logs; unlike Unity, which closes the player, the call itself closes
        /// nothing.
        /// </summary>
        public static void Quit() { Engine.Current.QuitRequested = true; Debug.Log("Application.Quit"); }
    }

    public static class PlayerPrefs
    {
        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => Engine.Current.prefs.Get(key, defaultValue);
        public static float GetFloat(string key) => GetFloat(key, 0f);
        public static float GetFloat(string key, float defaultValue) => Engine.Current.prefs.Get(key, defaultValue);
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) => Engine.Current.prefs.Get(key, defaultValue);
        public static void SetInt(string key, int value) => Engine.Current.prefs.Set(key, value);
        public static void SetFloat(string key, float value) => Engine.Current.prefs.Set(key, value);
        public static void SetString(string key, string value) => Engine.Current.prefs.Set(key, value ?? "");
        public static bool HasKey(string key) => Engine.Current.prefs.Has(key);
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Current.Write(message?.ToString() ?? "Null");
        public static void LogWarning(object message) => Engine.Current.Write("Warning: " + message);
        public static void LogError(object message) => Engine.Current.Write("Error: " + message);
        public static void LogException(Exception e) => Engine.Current.LogException(e);
        /// <summary>
        /// Draws nothing, unlike Unity, which draws the line in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        /// <summary>The host's part: what a path under Resources holds (a prefab made with Engine.Asset).</summary>
        public static void Register(string path, Object asset) => assets[path] = asset;
        public static Object Load(string path) => assets.TryGetValue(path, out Object o) ? o : null;
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Transform transform => collider?.transform;
        public float distance { get; internal set; }
        public Vector3 point { get; internal set; }
    }

    public static class Physics
    {
        /// <summary>Tests the ray against the bounds of every active, enabled collider; a collider that holds the origin is passed over.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
        {
            var ray = new Ray(origin, direction);
            hit = default;
            float best = maxDistance;
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
            {
                if (!c.enabled) continue;
                Bounds b = c.bounds;
                Vector3 lo = b.center - b.extents, hi = b.center + b.extents;
                bool inside = origin.x >= lo.x && origin.x <= hi.x && origin.y >= lo.y && origin.y <= hi.y && origin.z >= lo.z && origin.z <= hi.z;
                if (inside || !b.IntersectRay(ray, out float d) || d > best) continue;
                best = d;
                hit = new RaycastHit { collider = c, distance = d, point = origin + ray.direction * d };
            }
            return hit.collider != null;
        }
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) => Raycast(origin, direction, out _, maxDistance);
        public static bool Raycast(Ray ray, out RaycastHit hit) => Raycast(ray.origin, ray.direction, out hit, float.MaxValue);
    }

    public static class RenderSettings
    {
        public static bool fog { get; set; }
        public static Color fogColor { get; set; }
        public static float fogDensity { get; set; }
    }

    /// <summary>The remote settings service, replaced by a local file: "RemoteSettings.txt" in the saves' folder, one
    /// key=value a line (no file: every value answers its default). The game's values are read on the frame after a
    /// handler of Updated is added, then Updated is raised.</summary>
    public static class RemoteSettings
    {
        public delegate void UpdatedEventHandler();
        static readonly Dictionary<Engine, UpdatedEventHandler> handlers = new Dictionary<Engine, UpdatedEventHandler>();
        static readonly Dictionary<Engine, Dictionary<string, string>> values = new Dictionary<Engine, Dictionary<string, string>>();

        public static event UpdatedEventHandler Updated
        {
            add
            {
                Engine e = Engine.Current;
                handlers.TryGetValue(e, out UpdatedEventHandler h);
                handlers[e] = h + value;
                if (!e.Services.Contains(Fetch)) e.Services.Add(Fetch);
            }
            remove
            {
                if (handlers.TryGetValue(Engine.Current, out UpdatedEventHandler h)) handlers[Engine.Current] = h - value;
            }
        }

        static readonly System.Action Fetch = () =>
        {
            Engine e = Engine.Current;
            e.Services.Remove(Fetch);
            string file = System.IO.Path.Combine(e.folder, "RemoteSettings.txt");
            values[e] = !System.IO.File.Exists(file) ? new Dictionary<string, string>() : System.IO.File.ReadAllLines(file)
                .Select(l => l.Split('=', 2)).Where(kv => kv.Length == 2).ToDictionary(kv => kv[0].Trim(), kv => kv[1].Trim());
            handlers[e]?.Invoke();
        };

        public static bool GetBool(string key) => GetBool(key, false);
        public static bool GetBool(string key, bool defaultValue) =>
            values.TryGetValue(Engine.Current, out var v) && v.TryGetValue(key, out string s) && bool.TryParse(s, out bool b) ? b : defaultValue;
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly Engine.Routine routine;
        internal Coroutine(Engine.Routine routine) { this.routine = routine; }
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>Loads at the end of the frame: the host's builder for that name makes the scene.</summary>
        public static void LoadScene(string sceneName) => Engine.Current.LoadScene(sceneName);
        public static Scene GetActiveScene() => new Scene { name = Engine.Current.SceneName };
    }
}
