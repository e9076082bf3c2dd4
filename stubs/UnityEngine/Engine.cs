// Stand-in for the Unity engine: the engine instance that holds a game's objects and runs its frames.
// The host (example/, tests/) drives it: Step(), scene builders, input, triggers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public sealed class Engine
    {
        static Engine current;
        /// <summary>The engine that the static API (Time, PlayerPrefs, GameObject.Find...) works on.</summary>
        public static Engine Current { get => current ?? (current = new Engine()); set => Switch(value); }
        /// <summary>Game time of one frame at time scale 1.</summary>
        public static float StepSeconds = 1f / 30f;

        static readonly Dictionary<string, Action> sceneBuilders = new Dictionary<string, Action>();
        /// <summary>The host's builder for a scene name; it creates the scene's objects.</summary>
        public static void RegisterScene(string name, Action build) => sceneBuilders[name] = build;

        public string SceneName { get; private set; } = "";
        public readonly List<string> Log = new List<string>();
        public TextWriter Output = Console.Out;
        public SystemLanguage Language = SystemLanguage.English;
        public int TargetFrameRate = -1;
        public readonly List<string> OpenedUrls = new List<string>();
        public bool QuitRequested;

        internal readonly List<GameObject> roots = new List<GameObject>();
        internal bool building;
        internal readonly List<MonoBehaviour> live = new List<MonoBehaviour>();
        internal readonly List<Component> tickers = new List<Component>();
        /// <summary>Per-frame work of outside services (the network stand-in), run after Update.</summary>
        public readonly List<Action> Services = new List<Action>();
        public bool IsShutDown { get; private set; }
        readonly List<Routine> routines = new List<Routine>();
        readonly List<Invocation> invokes = new List<Invocation>();
        readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
        string pendingScene;
        internal readonly Prefs prefs;
        /// <summary>The saves' folder.</summary>
        internal readonly string folder;

        internal float time, unscaledTime, deltaTime, timeScale = 1;
        internal int frameCount;

        internal HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        HashSet<KeyCode> nextKeys = new HashSet<KeyCode>();
        internal HashSet<string> buttonsDown = new HashSet<string>();
        HashSet<string> nextButtons = new HashSet<string>();
        internal bool[] mouseDown = new bool[3];
        bool[] nextMouse = new bool[3];
        internal Vector3 mousePosition;
        internal readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        /// <param name="prefsFolder">Where PlayerPrefs are kept; by default the folder that PREFS_DIR names, else ./prefs.</param>
        public Engine(string prefsFolder = null, string prefsName = "PlayerPrefs")
        {
            prefsFolder = prefsFolder ?? Environment.GetEnvironmentVariable("PREFS_DIR") ?? Path.Combine(Environment.CurrentDirectory, "prefs");
            prefs = new Prefs(Path.Combine(prefsFolder, prefsName + ".txt"));
            folder = prefsFolder;
        }

        // ---- host side ----

        /// <summary>How many frames the seconds take, at least one.</summary>
        public static int Frames(float seconds) => Math.Max(1, (int)Math.Round(seconds / StepSeconds));

        public void PressKey(KeyCode key) => nextKeys.Add(key);
        public void ClickMouse(Vector3 position, int button = 0) { mousePosition = position; nextMouse[button] = true; }
        public void SetAxis(string axis, float value) => axes[axis] = value;

        /// <summary>A prefab or asset: an object outside every scene, never awake, copied by Instantiate.</summary>
        public static GameObject Asset(string name)
        {
            var go = new GameObject(name);
            go.engine.roots.Remove(go);
            go.inScene = false;
            return go;
        }

        public void TriggerEnter(GameObject trigger, GameObject other) => Touch(trigger, other, "OnTriggerEnter");
        public void TriggerStay(GameObject trigger, GameObject other) => Touch(trigger, other, "OnTriggerStay");
        public void TriggerExit(GameObject trigger, GameObject other) => Touch(trigger, other, "OnTriggerExit");
        public void CollisionEnter(GameObject a, GameObject b)
        {
            if (!Touchable(a) || !Touchable(b)) return;
            Within(() =>
            {
                CallAll(a, "OnCollisionEnter", new Collision(b));
                CallAll(b, "OnCollisionEnter", new Collision(a));
            });
        }
        void Touch(GameObject trigger, GameObject other, string message)
        {
            if (!Touchable(trigger) || !Touchable(other)) return;
            Within(() =>
            {
                CallAll(trigger, message, other.GetComponent<Collider>());
                CallAll(other, message, trigger.GetComponent<Collider>());
            });
        }
        /// <summary>A disabled collider gets no trigger or collision message.</summary>
        static bool Touchable(GameObject go) => go == null || !go.components.OfType<Collider>().Any() || go.components.OfType<Collider>().Any(c => c.enabled);

        /// <summary>Sends a message to every script on the active objects of the scene.</summary>
        public void Broadcast(string message, object arg = null)
        {
            Within(() =>
            {
                foreach (GameObject go in ActiveObjects().ToList()) CallAll(go, message, arg);
            });
        }

        void CallAll(GameObject go, string message, object arg)
        {
            if (go == null || !go.activeInHierarchy) return;
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToArray())
                if (!mb.destroyed) Call(mb, message, arg);
        }

        /// <summary>Quits this game instance: every object is destroyed (OnDisable, OnDestroy), the saves are written,
        /// and what a static still holds reads as null.</summary>
        public void Shutdown()
        {
            // Unlike quitting in Unity, no OnApplicationQuit message is sent before the objects
            // are destroyed.
            Within(() =>
            {
                foreach (GameObject root in roots.ToList()) DestroyNow(root);
            });
            prefs.Flush();
            roots.Clear(); live.Clear(); routines.Clear(); invokes.Clear(); tickers.Clear(); Services.Clear();
            IsShutDown = true;
            if (current == this) current = null;
        }

        /// <summary>Runs the action with this engine as Engine.Current.</summary>
        public void Within(Action a)
        {
            Engine prev = current;
            Switch(this);
            try { a(); } finally { Switch(prev); }
        }

        /// <summary>The static fields of the game's scripts (an instance pointer, the moves learned): each game instance
        /// keeps its own values, as each player's game runs in a process of its own. A new instance starts from the
        /// values it finds.</summary>
        static FieldInfo[] gameStatics;
        /// <summary>The libraries' statics that hold a game's objects and handlers: each game instance has its own,
        /// starting empty.</summary>
        static readonly FieldInfo[] libraryStatics = new[] { "instance", "onClaimPrize" }.Select(n => typeof(NiobiumStudios.DailyRewards).GetField(n))
            .Concat(new[] { "purchaseSucceededEvent", "purchaseFailedEvent" }.Select(n => typeof(SIS.IAPManager).GetField(n, BindingFlags.Static | BindingFlags.NonPublic)))
            .ToArray();
        readonly Dictionary<FieldInfo, object> statics = new Dictionary<FieldInfo, object>();

        static void Switch(Engine to)
        {
            if (current == to) return;
            gameStatics = gameStatics ?? typeof(Engine).Assembly.GetTypes()
                .Where(t => t.Namespace == null && !t.ContainsGenericParameters && typeof(Object).IsAssignableFrom(t))
                .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                .Where(f => !f.IsInitOnly && !f.IsLiteral).ToArray();
            if (current != null) foreach (FieldInfo f in gameStatics.Concat(libraryStatics)) current.statics[f] = f.GetValue(null);
            current = to;
            if (to != null) foreach (FieldInfo f in gameStatics) if (to.statics.TryGetValue(f, out object v)) f.SetValue(null, v);
            if (to != null) foreach (FieldInfo f in libraryStatics) f.SetValue(null, to.statics.TryGetValue(f, out object v) ? v : null);
        }

        // ---- the frame ----

        public void Step() => Within(() =>
        {
            frameCount++;
            // Each Step advances game time by the fixed StepSeconds times timeScale, whereas Unity
            // measures deltaTime from the real time the frame took. With the default 1/30 and a
            // timeScale of 0.5, each Step adds about 0.0167 seconds.
            deltaTime = StepSeconds * timeScale;
            time += deltaTime;
            unscaledTime += StepSeconds;
            keysDown = nextKeys; nextKeys = new HashSet<KeyCode>();
            buttonsDown = nextButtons; nextButtons = new HashSet<string>();
            mouseDown = nextMouse; nextMouse = new bool[3];

            foreach (MonoBehaviour mb in live.ToArray())
                if (Runs(mb) && !mb.started)
                {
                    mb.started = true;
                    if (Call(mb, "Start", null) is IEnumerator e) StartCoroutine(mb, e);
                }
            // FixedUpdate runs exactly once per Step here, whereas Unity runs it zero or more
            // times per frame on its own fixed timestep.
            Pass("FixedUpdate");
            Pass("Update");
            foreach (Action service in Services.ToArray()) service();
            foreach (Component c in tickers.ToArray())
                if (!c.destroyed && c.gameObject.activeInHierarchy && (!(c is Behaviour b) || b.enabled)) c.Tick();
            RunInvokes();
            RunRoutines();
            Pass("LateUpdate");
            EndOfFrame();
        });

        static bool Runs(MonoBehaviour mb) => !mb.destroyed && mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy;

        void Pass(string message)
        {
            foreach (MonoBehaviour mb in live.ToArray())
                if (mb.started && Runs(mb)) Call(mb, message, null);
        }

        void EndOfFrame()
        {
            foreach (var d in doomed.ToList())
                if (d.Value <= time) { doomed.Remove(d); DestroyNow(d.Key); }
            live.RemoveAll(mb => mb.destroyed);
            tickers.RemoveAll(c => c.destroyed);
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                LoadNow(name);
            }
            // PlayerPrefs are written to disk at the end of every frame that changed them, while
            // Unity writes them on PlayerPrefs.Save or when the application quits.
            prefs.Flush();
        }

        internal void LoadScene(string name) => pendingScene = name;

        void LoadNow(string name)
        {
            foreach (GameObject root in roots.Where(r => !r.persistent).ToList()) DestroyNow(root);
            doomed.RemoveAll(d => d.Key == null);
            SceneName = name;
            building = true;
            try
            {
                if (sceneBuilders.TryGetValue(name, out Action build)) build();
                else Debug.LogError($"Scene '{name}' has no builder: it loads empty.");
            }
            catch (Exception e) { LogException(e); }
            finally { building = false; }
            List<GameObject> fresh = roots.Where(r => !r.inScene).ToList();
            foreach (GameObject r in fresh) r.inScene = true;
            foreach (GameObject r in fresh)
                if (!r.destroyed && r.activeInHierarchy) Activate(r);
        }

        // ---- activation ----

        internal void ActiveChanged(GameObject go, bool was)
        {
            bool now = go.activeInHierarchy;
            if (!was && now) Activate(go);
            else if (was && !now) Deactivate(go);
        }

        internal void Activate(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (!go.activeInHierarchy) return;
                if (c is MonoBehaviour mb && !mb.destroyed) AwakeAndEnable(mb);
            }
            foreach (Transform child in go.transform.children.ToArray())
                if (go.activeInHierarchy && child.gameObject.activeSelf) Activate(child.gameObject);
        }

        internal void AwakeAndEnable(MonoBehaviour mb)
        {
            if (!mb.awoken)
            {
                mb.awoken = true;
                live.Add(mb);
                Call(mb, "Awake", null);
            }
            if (mb.enabled && !mb.enabledCalled && !mb.destroyed && mb.gameObject.activeInHierarchy)
            {
                mb.enabledCalled = true;
                Call(mb, "OnEnable", null);
            }
        }

        void Deactivate(GameObject go)
        {
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToArray())
            {
                StopCoroutines(mb, r => true);
                if (mb.enabledCalled) { mb.enabledCalled = false; Call(mb, "OnDisable", null); }
            }
            foreach (Transform child in go.transform.children.ToArray())
                if (child.gameObject.activeSelf) Deactivate(child.gameObject);
        }

        internal void EnabledChanged(MonoBehaviour mb)
        {
            if (!mb.gameObject.activeInHierarchy || !mb.awoken) return;
            if (mb.enabled && !mb.enabledCalled) { mb.enabledCalled = true; Call(mb, "OnEnable", null); }
            else if (!mb.enabled && mb.enabledCalled) { mb.enabledCalled = false; Call(mb, "OnDisable", null); }
        }

        // ---- destruction ----

        internal void Destroy(Object obj, float delay)
        {
            if (obj == null) return;
            doomed.Add(new KeyValuePair<Object, float>(obj, time + delay));
        }

        void DestroyNow(Object obj)
        {
            if (obj == null) return;
            if (obj is Component comp && !(obj is Transform))
            {
                if (comp is MonoBehaviour mb) Retire(mb);
                comp.destroyed = true;
                comp.gameObject.components.Remove(comp);
                return;
            }
            GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
            if (go.activeInHierarchy) Deactivate(go);
            List<Transform> all = go.transform.SelfAndDescendants().ToList();
            foreach (Transform t in all)
                foreach (MonoBehaviour mb in t.gameObject.components.OfType<MonoBehaviour>().ToArray()) Retire(mb);
            if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
            else roots.Remove(go);
            foreach (Transform t in all)
            {
                t.gameObject.destroyed = true;
                foreach (Component c in t.gameObject.components) c.destroyed = true;
            }
        }

        void Retire(MonoBehaviour mb)
        {
            StopCoroutines(mb, r => true);
            CancelInvoke(mb, null);
            if (mb.enabledCalled) { mb.enabledCalled = false; Call(mb, "OnDisable", null); }
            if (mb.awoken) Call(mb, "OnDestroy", null);
        }

        // ---- messages ----

        static readonly Dictionary<string, MethodInfo[]> methodCache = new Dictionary<string, MethodInfo[]>();

        /// <summary>Every method of that name on the script's type and its bases, public or not.</summary>
        internal static MethodInfo[] FindMethods(Type type, string name)
        {
            string key = type.FullName + "::" + name;
            lock (methodCache)
            {
                if (methodCache.TryGetValue(key, out MethodInfo[] found)) return found;
                var list = new List<MethodInfo>();
                for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(m => m.Name == name && m.GetParameters().Length <= 1));
                return methodCache[key] = list.ToArray();
            }
        }
        internal static MethodInfo FindMethod(Type type, string name) => FindMethods(type, name).FirstOrDefault();

        static MethodInfo Pick(Type type, string name, bool withArg)
        {
            MethodInfo[] ms = FindMethods(type, name);
            return ms.FirstOrDefault(m => m.GetParameters().Length == (withArg ? 1 : 0)) ?? ms.FirstOrDefault();
        }

        internal static object Convert(object value, Type type)
        {
            if (value == null) return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type.IsInstanceOfType(value)) return value;
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(type) && !type.IsEnum) return System.Convert.ChangeType(value, type);
            return value;
        }

        /// <summary>Calls a lifecycle or message method by name; an exception is logged and the frame goes on.</summary>
        internal object Call(MonoBehaviour mb, string name, object arg)
        {
            MethodInfo m = Pick(mb.GetType(), name, arg != null);
            return m == null ? null : Invoke(mb, m, arg);
        }

        object Invoke(MonoBehaviour mb, MethodInfo m, object arg)
        {
            try
            {
                return m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { Convert(arg, m.GetParameters()[0].ParameterType) });
            }
            catch (TargetInvocationException e) { LogException(e.InnerException); }
            catch (ArgumentException e) { Debug.LogError($"Failed to call function {m.Name} of class {mb.GetType().Name}: {e.Message}"); }
            return null;
        }

        internal void SendMessage(GameObject go, string name, object value, bool withValue)
        {
            bool any = false;
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToArray())
            {
                MethodInfo m = Pick(mb.GetType(), name, withValue);
                if (m == null || mb.destroyed) continue;
                any = true;
                if (Invoke(mb, m, value) is IEnumerator e) StartCoroutine(mb, e);
            }
            if (!any) Debug.LogError($"SendMessage {name} has no receiver!");
        }

        // ---- coroutines ----

        internal sealed class Routine
        {
            public MonoBehaviour Owner;
            public Coroutine Handle;
            public readonly Stack<IEnumerator> Stack = new Stack<IEnumerator>();
            public float WakeTime;
            public int WakeFrame;
            public Routine WaitingFor;
            public bool Done;
        }

        internal Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator e)
        {
            if (e == null) return null;
            if (!mb.gameObject.activeInHierarchy)
            {
                Debug.LogError($"Coroutine couldn't be started because the the game object '{mb.name}' is inactive!");
                return null;
            }
            var r = new Routine { Owner = mb };
            r.Handle = new Coroutine(r);
            r.Stack.Push(e);
            Advance(r);
            if (!r.Done) routines.Add(r);
            return r.Handle;
        }

        void Advance(Routine r)
        {
            while (!r.Done)
            {
                IEnumerator top = r.Stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { LogException(e); r.Done = true; return; }
                if (r.Done) return;
                if (!more)
                {
                    r.Stack.Pop();
                    if (r.Stack.Count == 0) r.Done = true;
                    continue;
                }
                object y = top.Current;
                // Any yielded value other than WaitForSeconds, a running Coroutine or a nested
                // IEnumerator, such as null or WaitForEndOfFrame, only resumes on the next frame
                // after Update. Unity gives an end-of-frame wait its own timing.
                r.WakeFrame = frameCount + 1;
                r.WakeTime = float.MinValue;
                if (y is WaitForSeconds w) r.WakeTime = time + w.seconds;
                else if (y is Coroutine c) { if (c.routine != null && !c.routine.Done) r.WaitingFor = c.routine; }
                else if (y is IEnumerator nested) { r.Stack.Push(nested); continue; }
                return;
            }
        }

        void RunRoutines()
        {
            foreach (Routine r in routines.ToArray())
            {
                if (r.Done) continue;
                if (r.Owner.destroyed || !r.Owner.gameObject.activeInHierarchy) { r.Done = true; continue; }
                if (r.WaitingFor != null)
                {
                    if (!r.WaitingFor.Done) continue;
                    r.WaitingFor = null;
                }
                else if (frameCount < r.WakeFrame || time < r.WakeTime) continue;
                Advance(r);
            }
            routines.RemoveAll(r => r.Done);
        }

        internal void StopCoroutines(MonoBehaviour mb, Func<Routine, bool> which)
        {
            foreach (Routine r in routines)
                if (r.Owner == (object)mb && which(r)) r.Done = true;
        }

        // ---- invokes ----

        sealed class Invocation
        {
            public MonoBehaviour Owner;
            public string Method;
            public float At, Rate;
            public bool Cancelled;
        }

        internal void AddInvoke(MonoBehaviour mb, string method, float delay, float rate)
        {
            if (FindMethod(mb.GetType(), method) == null)
            {
                Debug.LogError($"Trying to Invoke method: {mb.GetType().Name}.{method} couldn't be called.");
                return;
            }
            invokes.Add(new Invocation { Owner = mb, Method = method, At = time + delay, Rate = rate });
        }

        internal void CancelInvoke(MonoBehaviour mb, string method)
        {
            foreach (Invocation i in invokes)
                if (i.Owner == (object)mb && (method == null || i.Method == method)) i.Cancelled = true;
        }


        void RunInvokes()
        {
            foreach (Invocation i in invokes.ToArray())
            {
                if (i.Cancelled || i.At > time) continue;
                if (i.Owner.destroyed) { i.Cancelled = true; continue; }
                if (i.Rate > 0) i.At += Math.Max(i.Rate, time - i.At); else i.Cancelled = true;
                if (i.Owner.gameObject.activeInHierarchy) Call(i.Owner, i.Method, null);
            }
            invokes.RemoveAll(i => i.Cancelled);
        }

        // ---- copies ----

        static readonly HashSet<Type> coreTypes = new HashSet<Type>
        {
            typeof(Object), typeof(Component), typeof(Transform), typeof(RectTransform), typeof(Behaviour), typeof(MonoBehaviour)
        };

        /// <summary>Instantiate: copies the object with its children and its components' field values;
        /// references inside the copied hierarchy point at the copies.</summary>
        internal Object Clone(Object original)
        {
            GameObject src = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CloneTree(src, null, map);
            foreach (object o in map.Values.ToList())
                if (o is Component c) Remap(c, map);
            copy.name = src.name + "(Clone)";
            copy.transform.localPosition = src.transform.position;
            copy.transform.localRotation = src.transform.rotation;
            copy.transform.localScale = src.transform.lossyScale;
            copy.inScene = !building;
            roots.Add(copy);
            if (copy.activeInHierarchy) Activate(copy);
            return (Object)map[original];
        }

        GameObject CloneTree(GameObject src, Transform parent, Dictionary<object, object> map)
        {
            var go = new GameObject(src.name);
            roots.Remove(go);
            go.tag = src.tag; go.layer = src.layer;
            if (!src.activeSelf) go.SetActive(false);
            map[src] = go;
            go.components.Clear();
            foreach (Component c in src.components)
            {
                if (c.destroyed) continue;
                Component cc = c.Copy();
                cc.gameObject = go;
                go.components.Add(cc);
                map[c] = cc;
                if (c is Transform t) go.transform = (Transform)cc;
                cc.Attached();
            }
            Transform tr = go.transform;
            tr.children = new List<Transform>();
            tr.parentT = parent;
            if (parent != null) parent.children.Add(tr);
            foreach (Transform child in src.transform.children) CloneTree(child.gameObject, tr, map);
            return go;
        }

        static void Remap(Component c, Dictionary<object, object> map)
        {
            for (Type t = c.GetType(); t != null && !coreTypes.Contains(t); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(c);
                    if (v == null) continue;
                    if (v is Object o) { if (map.TryGetValue(o, out object m)) f.SetValue(c, m); }
                    else if (v is Array a)
                    {
                        var copy = (Array)a.Clone();
                        for (int i = 0; i < copy.Length; i++)
                            if (copy.GetValue(i) is Object e && map.TryGetValue(e, out object m)) copy.SetValue(m, i);
                        f.SetValue(c, copy);
                    }
                    else if (v is IList list && v.GetType().IsGenericType && !(v is Array))
                    {
                        var copy = (IList)Activator.CreateInstance(v.GetType());
                        foreach (object e in list) copy.Add(e is Object eo && map.TryGetValue(eo, out object m) ? m : e);
                        f.SetValue(c, copy);
                    }
                    else if (v is Events.UnityEventBase ev) f.SetValue(c, ev.Copy());
                }
        }

        // ---- lookups ----

        /// <summary>Every active object in the scene, parents before children.</summary>
        internal IEnumerable<GameObject> ActiveObjects()
        {
            foreach (GameObject root in roots.ToArray())
            {
                if (!root.inScene || root.destroyed) continue;
                foreach (GameObject g in ActiveBelow(root)) yield return g;
            }
        }

        static IEnumerable<GameObject> ActiveBelow(GameObject go)
        {
            if (!go.activeSelf || go.destroyed) yield break;
            yield return go;
            foreach (Transform c in go.transform.children.ToArray())
                foreach (GameObject g in ActiveBelow(c.gameObject)) yield return g;
        }

        /// <summary>Every object in the scene, active or not: for the host.</summary>
        public IEnumerable<GameObject> AllObjects() =>
            roots.Where(r => r.inScene && !r.destroyed).SelectMany(r => r.transform.SelfAndDescendants()).Select(t => t.gameObject).ToList();

        // ---- log ----

        internal void Write(string line)
        {
            Log.Add(line);
            Output?.WriteLine(line);
        }

        internal void LogException(Exception e)
        {
            string at = e.StackTrace?.Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.StartsWith("at ")) ?? "";
            Write($"Exception: {e.GetType().Name}: {e.Message} {at}");
        }
    }

    /// <summary>PlayerPrefs' store: typed values kept in one text file, written at the end of each frame that changed them.</summary>
    internal sealed class Prefs
    {
        readonly string file;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        bool dirty;

        public Prefs(string file)
        {
            this.file = file;
            if (!File.Exists(file)) return;
            foreach (string line in File.ReadAllLines(file))
            {
                string[] p = line.Split('\t');
                if (p.Length != 3) continue;
                string key = Unescape(p[1]), v = Unescape(p[2]);
                values[key] = p[0] == "i" ? int.Parse(v) : p[0] == "f" ? float.Parse(v, System.Globalization.CultureInfo.InvariantCulture) : (object)v;
            }
        }

        static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n");
        static string Unescape(string s)
        {
            var b = new System.Text.StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { b.Append(s[i]); continue; }
                char c = s[++i];
                b.Append(c == 'n' ? '\n' : c == 't' ? '\t' : c);
            }
            return b.ToString();
        }

        public T Get<T>(string key, T fallback) => values.TryGetValue(key, out object v) && v is T t ? t : fallback;
        public void Set(string key, object value) { values[key] = value; dirty = true; }
        public bool Has(string key) => values.ContainsKey(key);

        public void Flush()
        {
            if (!dirty) return;
            dirty = false;
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllLines(file, values.Select(kv =>
                (kv.Value is int ? "i" : kv.Value is float ? "f" : "s") + "\t" + Escape(kv.Key) + "\t" +
                Escape(kv.Value is float f ? f.ToString("R", System.Globalization.CultureInfo.InvariantCulture) : kv.Value.ToString())));
        }
    }
}
