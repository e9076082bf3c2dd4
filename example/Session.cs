using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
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
                case "hold": Pointer(rest(1), EventTriggerType.PointerDown); return "";
                case "release": Pointer(rest(1), EventTriggerType.PointerUp); return "";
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

        /// <summary>What a button wired in the scene does: the inspector call of a button (or of a text field, with the
        /// typed text) that comes down to this one on the object: a public method of its scripts with that argument, the
        /// object's SetActive true|false, or its SendMessage, whose argument is then the method. The call runs as the
        /// button runs it, only while one such button is shown and interactable; a call that no button of the scene
        /// makes is refused.</summary>
        public void Click(string objectName, string method, string arg = null)
        {
            GameObject go = Find(objectName);
            bool send = method == "SendMessage";
            string called = send ? arg : method, calledArg = send ? null : arg;
            var wired = WiredTo(go, called, calledArg);
            if (wired.Count == 0)
                throw new InvalidOperationException($"no button of the scene calls {objectName} {method}" + (arg == null ? "" : " " + arg));
            var shown = wired.Where(w => w.control.gameObject.activeInHierarchy && w.control.interactable).ToList();
            if (shown.Count == 0)
                throw new InvalidOperationException($"the buttons that call {called} are hidden or turned off");
            Within(() => UnityEngine.Events.UnityEventBase.RunPersistentCall(shown[0].call, arg));
        }

        /// <summary>The buttons and text fields of the scene whose inspector calls come down to this call on the object
        /// (SendMessage counts as the method it names): with the same argument, or a text field's typed one.</summary>
        List<(Selectable control, (UnityEngine.Object, string, object) call)> WiredTo(GameObject go, string method, string arg)
        {
            var found = new List<(Selectable, (UnityEngine.Object, string, object))>();
            Within(() =>
            {
                foreach (Selectable s in Engine.AllObjects().SelectMany(o => o.GetComponents<Selectable>()))
                    foreach (var call in (s as Button)?.onClick.PersistentCalls ?? (s as InputField)?.onEndEdit.PersistentCalls ?? new())
                    {
                        var (target, m, a) = call;
                        bool send = m == "SendMessage";
                        string wiredArg = send || a == null ? null : Convert.ToString(a, CultureInfo.InvariantCulture);
                        if ((target as GameObject ?? (target as Component)?.gameObject) == go && (send ? (string)a : m) == method
                            && (string.Equals(wiredArg, arg, StringComparison.OrdinalIgnoreCase) || s is InputField && wiredArg == null && arg != null))
                            found.Add((s, call));
                    }
            });
            return found;
        }

        /// <summary>This game's player: the first object tagged "Player" that is not another player's networked copy.</summary>
        GameObject Player()
        {
            GameObject p = null;
            Within(() => p = GameObject.FindGameObjectsWithTag("Player").FirstOrDefault(g => g.GetComponent<PhotonView>()?.isMine != false));
            return p ?? throw new InvalidOperationException("no player in the scene");
        }

        /// <summary>Whether the game lets the player walk: the story world's movement joystick is shown and the player's
        /// walking controller is on.</summary>
        bool CanWalk(GameObject player)
        {
            bool can = true;
            Within(() => can = UnityEngine.Object.FindObjectOfType<Manager>()?.LJoystick.activeInHierarchy != false
                && player.GetComponent<FirstPersonController>()?.enabled != false);
            return can;
        }

        /// <summary>The player, refused while the game doesn't let them walk.</summary>
        GameObject Walker()
        {
            GameObject p = Player();
            return CanWalk(p) ? p : throw new InvalidOperationException("the player can't walk now");
        }

        /// <summary>The player walks into the trigger, only while the game lets them walk.</summary>
        public void Enter(string trigger) => Engine.TriggerEnter(Find(trigger), Walker());
        public void Exit(string trigger) => Engine.TriggerExit(Find(trigger), Player());

        /// <summary>The player, who must be able to walk in, stays in the trigger for that long: OnTriggerStay each frame
        /// while the game lets them walk.</summary>
        public void Stay(string trigger, float seconds)
        {
            GameObject t = Find(trigger), p = Walker();
            for (int i = Engine.Frames(seconds); i > 0; i--)
            {
                if (t == null || !t.activeInHierarchy) break;
                if (CanWalk(p)) Engine.TriggerStay(t, p);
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

        /// <summary>The finger goes down on (hold) or up from (release) a shown button: the calls of its event trigger for
        /// that run.</summary>
        public void Pointer(string button, EventTriggerType type)
        {
            GameObject go = Find(button);
            if (!go.activeInHierarchy || go.GetComponent<Selectable>()?.interactable == false) throw new InvalidOperationException(button + " is not shown or not interactable");
            EventTrigger trigger = go.GetComponent<EventTrigger>() ?? throw new InvalidOperationException(button + " has no press-and-hold calls");
            Within(() =>
            {
                foreach (EventTrigger.Entry e in trigger.triggers.Where(e => e.eventID == type)) e.callback.Invoke(new BaseEventData());
            });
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
