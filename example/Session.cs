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

        /// <summary>Quits this game: its objects are destroyed and its saves written.</summary>
        public void Dispose() => Engine.Shutdown();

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
                case "screen": return Screen();
                case "prefs": return string.Join("\n", w.Skip(1).Select(k => k + " = " + Pref(k)));
                default: return "unknown command: " + w[0];
            }
        }

        void Within(Action a) => Engine.Within(a);

        public void Load(string scene)
        {
            Within(() => SceneManager.LoadScene(scene));
            Step();
        }

        public void Wait(float seconds)
        {
            int n = Math.Max(1, (int)Math.Round(seconds / Engine.StepSeconds));
            for (int i = 0; i < n; i++) Step();
        }

        /// <summary>The named object, an active one first, or an error.</summary>
        public GameObject Find(string name)
        {
            GameObject go = null;
            Within(() => go = GameObject.Find(name) ?? Engine.AllObjects().FirstOrDefault(g => g.name == name));
            return go ?? throw new ArgumentException("no object named " + name);
        }

        /// <summary>What a button wired in the scene does: calls the method on the object's scripts, the argument
        /// read as the method's int, float or string; SetActive true|false opens or closes the object itself; onClick presses
        /// the object's Button, running the listeners the scripts added to it.</summary>
        public void Click(string objectName, string method, string arg = null)
        {
            GameObject go = Find(objectName);
            if (method == "SetActive")
            {
                Within(() => go.SetActive(bool.Parse(arg)));
                return;
            }
            if (method == "onClick")
            {
                Within(() => go.GetComponent<Button>().onClick.Invoke());
                return;
            }
            bool any = false;
            foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
            {
                MethodInfo m = mb.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
                    .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (arg == null ? 0 : 1));
                if (m == null) continue;
                any = true;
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
            if (!any) throw new ArgumentException($"{objectName} has no public {method}");
        }

        GameObject Player()
        {
            GameObject p = null;
            Within(() => p = GameObject.FindWithTag("Player"));
            return p ?? throw new InvalidOperationException("no player in the scene");
        }

        public void Enter(string trigger) => Engine.TriggerEnter(Find(trigger), Player());
        public void Exit(string trigger) => Engine.TriggerExit(Find(trigger), Player());

        /// <summary>The player stays in the trigger: OnTriggerStay each frame for that long.</summary>
        public void Stay(string trigger, float seconds)
        {
            GameObject t = Find(trigger), p = Player();
            int n = Math.Max(1, (int)Math.Round(seconds / Engine.StepSeconds));
            for (int i = 0; i < n; i++)
            {
                if (t == null || !t.activeInHierarchy) break;
                Engine.TriggerStay(t, p);
                Step();
            }
        }

        public void Key(KeyCode key) => Engine.PressKey(key);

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
