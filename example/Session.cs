using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// The host's part of the engine: one game instance (an engine with its own saves), loaded scenes and the
    /// commands a player's actions come down to. The console start and the tests drive the game through it.
    /// </summary>
    public class Session : IDisposable
    {
        public readonly Engine Engine;
        /// <summary>The players' games of this process, player 1 first: each frame runs a frame of each in turn, so that
        /// they go on together over the network stand-in.</summary>
        public readonly List<Session> Players;
        readonly string prefsFolder;
        readonly TextWriter output;

        /// <param name="prefsFolder">Where this game keeps its saves; null for the PREFS_DIR folder.</param>
        public Session(string prefsFolder = null, string prefsName = "PlayerPrefs", TextWriter output = null, List<Session> players = null)
        {
            Scenes.RegisterAll();
            Engine = new Engine(prefsFolder, prefsName) { Output = output };
            Engine.Current = Engine;
            this.prefsFolder = prefsFolder;
            this.output = output;
            Players = players ?? new List<Session>();
            Players.Add(this);
        }

        /// <summary>Player n's game (the `player N` command): made on first use, with saves of its own ("Player" + n),
        /// at the menu.</summary>
        public Session Peer(int n)
        {
            while (Players.Count < n) new Session(prefsFolder, "Player" + (Players.Count + 1), output, Players).Load("Menu");
            return Players[n - 1];
        }

        void Step()
        {
            foreach (Session s in Players.ToList()) s.Engine.Step();
        }

        /// <summary>Quits this process's games: their objects are destroyed and their saves written.</summary>
        public void Dispose()
        {
            foreach (Session s in Players.ToList()) s.Engine.Shutdown();
        }

        /// <summary>Runs one command line; returns what it prints.</summary>
        public string Run(string line)
        {
            string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0 || w[0].StartsWith("#")) return "";
            string rest(int i) => string.Join(" ", w.Skip(i));
            switch (w[0])
            {
                case "load": Load(rest(1)); return "";
                case "wait": Wait(float.Parse(w[1], CultureInfo.InvariantCulture)); return "";
                case "click": Click(w[1], w[2], w.Length > 3 ? rest(3) : null); return "";
                case "enter": Enter(rest(1)); return "";
                case "stay": Stay(string.Join(" ", w.Skip(1).Take(w.Length - 2)), float.Parse(w[w.Length - 1], CultureInfo.InvariantCulture)); return "";
                case "exit": Exit(rest(1)); return "";
                case "key": Key((KeyCode)Enum.Parse(typeof(KeyCode), w[1], true)); return "";
                case "axis": Engine.SetAxis(string.Join(" ", w.Skip(1).Take(w.Length - 2)), float.Parse(w[w.Length - 1], CultureInfo.InvariantCulture)); return "";
                case "press": Press(rest(1)); return "";
                case "tap": Tap(rest(1)); return "";
                case "screen": return Screen();
                case "prefs": return string.Join("\n", w.Skip(1).Select(k => k + " = " + Pref(k)));
                case "set": Set(w[1], rest(2)); return "";
                case "collide": Collide(w[1], w.Length > 2 ? w[2] : null); return "";
                default: return "unknown command: " + w[0];
            }
        }

        void Within(Action a) => Engine.Within(a);

        public void Load(string scene)
        {
            bool bought = scene != "Multicraft";
            if (!bought) Within(() => bought = SIS.DBManager.isPurchased("battle"));
            if (!bought)
                throw new InvalidOperationException("the online battle is entered from the menu, behind the \"battle\" purchase");
            Within(() => SceneManager.LoadScene(scene));
            Step();
        }

        public void Wait(float seconds)
        {
            for (int i = Engine.Frames(seconds); i > 0; i--) Step();
        }

        /// <summary>The named object, an active one first, or an error.</summary>
        public GameObject Find(string name)
        {
            GameObject go = null;
            Within(() => go = GameObject.Find(name) ?? Engine.AllObjects().FirstOrDefault(g => g.name == name));
            return go ?? throw new ArgumentException("no object named " + name);
        }

        /// <summary>What a button wired in the scene could do: a public method of the object's scripts (the argument read
        /// as its int, float, bool or string), the object's SetActive true|false, or its SendMessage, whose argument
        /// then counts as the method. A call that buttons of the scene are wired to runs only while one of them is
        /// shown and interactable; SendMessage reaches a method that is not public only as such a button does, and
        /// SetActive true shows wired buttons only so.</summary>
        public void Click(string objectName, string method, string arg = null)
        {
            GameObject go = Find(objectName);
            bool send = method == "SendMessage";
            string called = send ? arg : method, calledArg = send ? null : arg;
            if (called == null) throw new ArgumentException("SendMessage takes the name of the method");
            var calls = new List<(MonoBehaviour mb, MethodInfo m)>();
            if (method != "SetActive")
                foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
                {
                    MethodInfo m = mb.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
                        .FirstOrDefault(x => x.Name == called && Clickable(x, calledArg == null ? 0 : 1));
                    if (m != null) calls.Add((mb, m));
                }
            List<Button> wired = WiredTo(go, called, calledArg);
            if (Gate(go, called, calledArg) is string gate) throw new InvalidOperationException(gate);
            if (wired.Count > 0 && !wired.Any(Shown))
                throw new InvalidOperationException($"the buttons that call {called} are hidden or turned off");
            if (method == "SetActive")
            {
                bool active = bool.Parse(arg);
                if (active && wired.Count == 0 && HoldsWiredButtons(go))
                    throw new InvalidOperationException(objectName + " holds buttons that the game shows itself");
                Within(() => go.SetActive(active));
                return;
            }
            if (calls.Count == 0 && !(send && wired.Count > 0))
                throw new ArgumentException($"{objectName} has no public {called}" + (calledArg == null ? "" : " taking an int, float, bool or string"));
            if (send)
            {
                Within(() => go.SendMessage(called));
                return;
            }
            foreach (var (mb, m) in calls)
            {
                object[] args = arg == null ? null : new[] { Convert.ChangeType(arg, m.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
                Within(() =>
                {
                    try
                    {
                        if (m.Invoke(mb, args) is System.Collections.IEnumerator e) mb.StartCoroutine(e);
                    }
                    catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
                });
            }
        }

        /// <summary>A method of the game's own scripts that the inspector offers a button: no engine member, no property,
        /// at most one int, float, bool or string.</summary>
        static bool Clickable(MethodInfo m, int args) =>
            !m.IsSpecialName && m.DeclaringType != typeof(object) && m.DeclaringType != typeof(PhotonView)
            && !(m.DeclaringType.Namespace ?? "").StartsWith("UnityEngine") && m.DeclaringType.Namespace != "Photon"
            && m.GetParameters().Length == args
            && (args == 0 || new[] { typeof(int), typeof(float), typeof(bool), typeof(string) }.Contains(m.GetParameters()[0].ParameterType));

        static bool Shown(Button b) => b.gameObject.activeInHierarchy && b.interactable;

        /// <summary>The buttons of the scene whose inspector calls come down to this method (and argument, where some of
        /// them pass that one) on the object: SendMessage counts as the method it names.</summary>
        List<Button> WiredTo(GameObject go, string method, string arg)
        {
            var found = new List<(Button b, bool sameArg)>();
            Within(() =>
            {
                foreach (Button b in Engine.AllObjects().SelectMany(o => o.GetComponents<Button>()))
                    foreach (var (target, m, a) in b.onClick.PersistentCalls)
                    {
                        bool send = m == "SendMessage";
                        if ((target as GameObject ?? (target as Component)?.gameObject) == go && (send ? (string)a : m) == method)
                            found.Add((b, string.Equals(send ? null : Convert.ToString(a, CultureInfo.InvariantCulture), arg, StringComparison.OrdinalIgnoreCase)));
                    }
            });
            return found.Where(f => f.sameArg || !found.Any(x => x.sameArg)).Select(f => f.b).ToList();
        }

        bool HoldsWiredButtons(GameObject go)
        {
            bool holds = false;
            Within(() => holds = go.GetComponentsInChildren<Button>(true).Any(b => b.onClick.PersistentCalls.Count > 0));
            return holds;
        }

        /// <summary>Calls that the game makes only behind a purchase (or as the daily calendar's answer): the start
        /// refuses them, so that no typed command passes a purchase. A test may mark a purchase with its own call.</summary>
        static string Gate(GameObject go, string method, string arg)
        {
            if (method == "HandleSuccessfulPurchase" || method == "OnClaimPrizeDailyRewards")
                return method + " is the store's or the calendar's answer, not a button";
            if (go.GetComponent<RoomManager>() != null && method == "ChangePKM" && new[] { "Zapdos", "Moltres", "Articuno", "Mew" }.Contains(arg))
                return "a legendary is picked through PaySelection, behind its purchase";
            return null;
        }

        /// <summary>This game's player: the first object tagged "Player" that is not another player's networked copy.</summary>
        GameObject Player()
        {
            GameObject p = null;
            Within(() => p = GameObject.FindGameObjectsWithTag("Player").FirstOrDefault(g => g.GetComponent<PhotonView>()?.isMine != false));
            return p ?? throw new InvalidOperationException("no player in the scene");
        }

        public void Enter(string trigger) => Engine.TriggerEnter(Find(trigger), Player());
        public void Exit(string trigger) => Engine.TriggerExit(Find(trigger), Player());

        /// <summary>The player stays in the trigger: OnTriggerStay each frame for that long.</summary>
        public void Stay(string trigger, float seconds)
        {
            GameObject t = Find(trigger), p = Player();
            for (int i = Engine.Frames(seconds); i > 0; i--)
            {
                if (t == null || !t.activeInHierarchy) break;
                Engine.TriggerStay(t, p);
                Step();
            }
        }

        public void Key(KeyCode key) => Engine.PressKey(key);

        /// <summary>A tap on a shown button: the listeners that the scripts added to its onClick run.</summary>
        public void Press(string button)
        {
            Button b = Find(button).GetComponent<Button>() ?? throw new ArgumentException(button + " is no button");
            if (!b.gameObject.activeInHierarchy || !b.interactable) throw new InvalidOperationException(button + " is not shown or not interactable");
            Within(() => b.onClick.Invoke());
        }

        /// <summary>The object bumps into another one (by default the player walks into it): OnCollisionEnter on both.</summary>
        public void Collide(string objectName, string other = null) =>
            Engine.CollisionEnter(Find(objectName), other == null ? Player() : Find(other));

        /// <summary>Writes a saved value that another part of the game would have left: a party slot, a creature's level,
        /// health or XP, story progress (the area, badges) or episode progress. A whole number is stored as an int, a
        /// number with a point as a float, anything else as a string. The rest is refused: funds, items and purchases,
        /// the daily calendar, the worn skin, the online pick, the first-launch flag, beaten trainers, the debris are
        /// earned, bought or done in the game.</summary>
        public void Set(string key, string value)
        {
            if (!System.Text.RegularExpressions.Regex.IsMatch(key, "^(Slot[1-6]|[A-Z][a-z]+(Level|Health|CURXP)|Scene|Badge[1-8]|Completed|SecondEpisode)$"))
                throw new ArgumentException($"{key} is not a party slot, a creature's level, health or XP, or story or episode progress");
            Within(() =>
            {
                if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) PlayerPrefs.SetInt(key, i);
                else if (float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) PlayerPrefs.SetFloat(key, f);
                else PlayerPrefs.SetString(key, value);
            });
        }

        /// <summary>A mouse click on the next frame, on the point of the screen where the main camera shows the object.</summary>
        public void Tap(string objectName)
        {
            GameObject go = Find(objectName);
            Within(() => Engine.ClickMouse((Camera.main ?? throw new InvalidOperationException("no main camera")).WorldToScreenPoint(go.transform.position)));
        }

        /// <summary>The active scene's name and every active text with something in it.</summary>
        public string Screen()
        {
            var lines = new List<string> { "[" + Engine.SceneName + "]" };
            Within(() => lines.AddRange(UnityEngine.Object.FindObjectsOfType<Text>()
                .Where(t => !string.IsNullOrEmpty(t.text) && t.CurrentAlpha > 0)
                .Select(t => t.name + ": " + t.text.Replace("\n", " "))));
            return string.Join("\n", lines);
        }

        public string Pref(string key)
        {
            string v = null;
            Within(() => v = !PlayerPrefs.HasKey(key) ? "(none)"
                : PlayerPrefs.GetString(key, null) ?? (PlayerPrefs.GetInt(key, int.MinValue) is int i && i != int.MinValue
                    ? i.ToString() : PlayerPrefs.GetFloat(key).ToString(CultureInfo.InvariantCulture)));
            return v;
        }

        /// <summary>The script of that type on the named active object.</summary>
        public T Get<T>(string objectName) => Find(objectName).GetComponent<T>();
    }
}
