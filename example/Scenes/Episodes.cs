using System;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>Episode 1: One with its intro cameras, the player (tagged "Player", FirstPersonController,
        /// RotateCamera, the main camera), "Joystick", "AI2", the rival "Gary" (agent, capsule, "Spot", and the
        /// trigger that ends the chase when he reaches the player), the trigger that starts the chase, the battle
        /// panel with its move buttons (UseMove 1-4), and the battle: the three starters as the player's (Pokemon) and
        /// as the rival's (EnemyPokemon).</summary>
        [Scene("1")]
        static void EpisodeOne()
        {
            Persistent();
            GameObject root = Build.Obj("One", null, typeof(AudioSource), typeof(One));
            var one = root.GetComponent<One>();
            one.audio_ = root.GetComponent<AudioSource>();
            one.Stat_ = new Stat();
            one.Introtxt = Build.Add<Text>("Introtxt", root);
            one.CC = Build.Add<Text>("CC", root);
            one.bttleTxt = Build.Add<Text>("bttleTxt", root);
            foreach (Text t in new[] { one.Introtxt, one.CC, one.bttleTxt }) t.gameObject.SetActive(false);
            one.cam1 = Build.Obj("cam1", null, typeof(Camera));
            one.cam2 = Off(Build.Obj("cam2", null, typeof(Camera)));
            one.cam3 = Off(Build.Obj("cam3", null, typeof(Camera)));
            Player(Build.Obj("Player", null, typeof(RotateCamera)));
            Build.Obj("Joystick");
            Build.Obj("AI2");

            one.Gary = Build.Obj("Gary", null, typeof(NavMeshAgent), typeof(Animator), typeof(CapsuleCollider));
            one.Gary.GetComponent<CapsuleCollider>().isTrigger = true;
            one.Gary.transform.position = new Vector3(0, 0, 20);
            Build.Obj("Spot", one.Gary);
            Message(one.Gary, root, "S", false);
            one.Gary.SetActive(false);
            Message(Build.Obj("RivalTrigger"), root, "X", true);

            one.panels = Off(Build.Obj("panels"));
            one.bp = Off(Build.Obj("BattlePanel"));
            one.battle = Off(Build.Obj("Battle"));
            one.mych = Creature("Charmander", one.battle, typeof(Pokemon));
            one.mysq = Creature("Squirtle", one.battle, typeof(Pokemon));
            one.myb = Creature("Bulbasaur", one.battle, typeof(Pokemon));
            one.ch = Creature("RivalCharmander", one.battle, typeof(EnemyPokemon));
            one.sq = Creature("RivalSquirtle", one.battle, typeof(EnemyPokemon));
            one.b = Creature("RivalBulbasaur", one.battle, typeof(EnemyPokemon));
            one.move1Txt = Build.Add<Text>("Move1", one.bp);
            for (int i = 1; i <= 4; i++) Build.Wire(Build.Add<Button>("Fight" + i, one.bp), one, "UseMove", i);
            Bars(one.Stat_, one.mych, one.ch);
            Build.Fill(root);
            Build.Fill(one.battle);
        }

        /// <summary>Episode 2: Two, "AnimPanel" (Animation, AudioSource), the player, "myscreen", the log panel
        /// "PKMPanel" (its animator, the toggle button inside), "tap", "pxm", "Joystick" with the stick as child 0,
        /// "Blocker", "Arrow", "OakSpot", the starters' models, and the triggers: signing in (SignIn), the professor
        /// (One) and "EndTrigger" (Finish).</summary>
        [Scene("2")]
        static void EpisodeTwo()
        {
            Persistent();
            GameObject root = Build.Obj("Two", null, typeof(Two));
            var two = root.GetComponent<Two>();
            Build.Obj("AnimPanel", null, typeof(Animation), typeof(AudioSource));
            Player(Build.Obj("Player"));
            Build.Obj("myscreen");
            GameObject toggle = Build.Obj("Toggle", Build.Obj("PKMPanel", null, typeof(Animator)), typeof(Image), typeof(Button));
            two.toggle = toggle.GetComponent<Image>();
            Build.Wire(toggle.GetComponent<Button>(), two, "TogglePanel");
            Build.Obj("tap");
            Build.Obj("pxm");
            Build.Add<UltimateJoystick>("Stick", Build.Obj("Joystick"));
            Build.Obj("Blocker");
            Build.Obj("Arrow");
            Build.Obj("OakSpot");
            two.charmander = Off(Build.Obj("Charmander"));
            two.squirtle = Off(Build.Obj("Squirtle"));
            two.bulbasaur = Off(Build.Obj("Bulbasaur"));
            two.DirectionText = Build.Add<Text>("DirectionText", root);
            two.cc = Build.Add<Text>("cc", root);
            Message(Build.Obj("SignInTrigger"), root, "SignIn", true);
            Message(Build.Obj("ProfessorTrigger"), root, "One", true);
            Message(Build.Obj("EndTrigger"), root, "Finish", true);
            Build.Fill(root);
        }

        /// <summary>Episode 3: Three with its audio, the joystick ("Joystick" with the stick), the player,
        /// "CenterSpot", "CenterReturn", the bar's "Diamonds", "Gold", "Green", Pause and Quit, "Blocker" (Finish),
        /// "InfoPanel" with the tips, the girl ("LittleGirl": Look, animator, "Spot") and the thief ("HumanTR") whose
        /// triggers start Girl and Rocket, "gpotion", the centre's door, exit and nurse (GoCenter, CenterLeave, Heal),
        /// and the battle: MoveList and MoveExecuter on the fight scene with the starters, "Grimer" and the story
        /// battle panel (Fight 1-4, Run, Switch, Bag).</summary>
        [Scene("3")]
        static void EpisodeThree()
        {
            Persistent();
            GameObject root = Build.Obj("Three", null, typeof(AudioSource), typeof(Three));
            var three = root.GetComponent<Three>();
            Build.Add<UltimateJoystick>("Stick", Build.Obj("Joystick"));
            Player(Build.Obj("Player"));
            Build.Obj("CenterSpot").transform.position = new Vector3(50, 0, 0);
            Build.Obj("CenterReturn").transform.position = new Vector3(0, 0, 10);
            GameObject hud = Build.Obj("HUD");
            foreach (string item in new[] { "Diamonds", "Gold", "Green" }) Build.Obj(item, hud);
            Build.Wire(Build.Add<Button>("Pause", hud), three, "Pause");
            Build.Wire(Build.Add<Button>("Quit", hud), root, "SendMessage", "Quit");
            Build.Add<Text>("TapText", Build.Wire(Build.Add<Button>("Blocker"), three, "Finish").gameObject);
            three.TipTxt = Build.Add<Text>("TipTxt", Build.Obj("InfoPanel"));
            three.TipTxt.text = "Health Potion : Used to restore health";
            three.cc = Build.Add<Text>("cc", root);
            three.green25 = Build.Add<Text>("green25", root);
            three.twentyFive = Build.Add<Text>("twentyFive", root);
            three.twentyFive.gameObject.SetActive(false);

            GameObject girl = Build.Obj("LittleGirl", null, typeof(Look), typeof(Animator));
            girl.GetComponent<Look>().enabled = false;
            Build.Obj("Spot", girl).transform.localPosition = new Vector3(0, 0, 1);
            Message(girl, root, "Girl", false);
            GameObject thief = Build.Obj("HumanTR");
            three.TRHead = Build.Add<Animator>("Head", thief);
            Message(thief, root, "Rocket", false);
            Build.Obj("gpotion", thief);
            three.gpotionui = Off(Build.Obj("gpotionui"));
            Message(Build.Obj("CenterDoor"), root, "GoCenter", false);
            Message(Build.Obj("CenterExit"), root, "CenterLeave", false);
            Message(Build.Obj("Nurse"), root, "Heal", false);
            three.charmander = Off(Build.Obj("Charmander"));
            three.squirtle = Off(Build.Obj("Squirtle"));
            three.bulbasaur = Off(Build.Obj("Bulbasaur"));

            three.fightPreview = Off(Build.Obj("FightPreview"));
            GameObject fight = three.fightScene = Off(Build.Obj("FightScene", null, typeof(AudioSource), typeof(MoveList), typeof(MoveExecuter)));
            var ml = fight.GetComponent<MoveList>();
            ml.Stat_ = new Stat();
            ml.bttleTxt = Build.Add<Text>("bttleTxt", fight);
            ml.Move1 = ml.Move2 = ml.Move3 = ml.Move4 = "";
            ml.EnemyMove1 = "Acid";
            ml.EnemyMove2 = ml.EnemyMove3 = ml.EnemyMove4 = "";
            ml.CurrentEnemyPokemon = "Grimer";
            ml.EnemyLevel = 5;
            three.bttleChar = Creature("Charmander", fight, typeof(Pokemon));
            three.bttleSquir = Creature("Squirtle", fight, typeof(Pokemon));
            three.bttleBulb = Creature("Bulbasaur", fight, typeof(Pokemon));
            GameObject grimer = Creature("Grimer", fight, typeof(EnemyPokemon));
            grimer.SetActive(true);
            Bars(ml.Stat_, three.bttleChar, grimer);
            three.E = fight.GetComponent<MoveExecuter>();
            three.E.currentEnemyAnimation = grimer.GetComponent<Animator>();
            GameObject panel = Off(Build.Obj("BattlePanel", fight, typeof(BattlePanel_Story)));
            three.E.bp = panel.GetComponent<BattlePanel_Story>();
            three.E.bp.RunButton = Build.Wire(Button("Run", panel), three.E.bp, "Run");
            three.E.bp.SwitchButton = Build.Wire(Button("Switch", panel), three.E.bp, "SwitchPokemon");
            three.E.bp.BagButton = Build.Wire(Button("Bag", panel), three.E.bp, "Bag", 1);
            for (int i = 1; i <= 4; i++)
            {
                Button move = Build.Wire(Build.Add<Button>("Fight" + i, panel), three.E.bp, "Fight", i);
                typeof(BattlePanel_Story).GetField("move" + i + "Txt").SetValue(three.E.bp, Build.Add<Text>("Move" + i, move.gameObject));
            }
            Build.Fill(root);
            Build.Fill(fight);
        }

        /// <summary>A button with its label.</summary>
        static Button Button(string name, GameObject parent)
        {
            var b = Build.Add<Button>(name, parent);
            Build.Add<Text>("Text", b.gameObject);
            return b;
        }

        /// <summary>The episodes' player: tagged "Player", with a collider for the triggers, a FirstPersonController
        /// and the main camera as a child.</summary>
        static GameObject Player(GameObject player)
        {
            player.tag = "Player";
            player.AddComponent<BoxCollider>();
            player.AddComponent<FirstPersonController>();
            Cam("Main Camera", player, Vector3.zero);
            Build.Fill(player);
            return player;
        }

        /// <summary>The bars a Stat starts with, as set in the inspector: the first of the player's creatures and of
        /// the opponents; each battle hands on its own.</summary>
        static void Bars(Stat stat, GameObject mine, GameObject enemy)
        {
            stat.bar = mine.GetComponentInChildren<HealthBar>(true).Bar;
            stat.xpBar = mine.GetComponentInChildren<HealthBar>(true).XPBar;
            stat.bar_enemy = enemy.GetComponentInChildren<HealthBar>(true).Bar;
        }

        /// <summary>A battle creature, off until its battle: its body first (CurrentHealth takes child 0), then its
        /// HealthBar with the health and experience bars and the experience label. The player's own (Pokemon) keep
        /// their health in the saves (CurrentHealth.mine), Pokemon first so that the maximum is set when it loads.</summary>
        static GameObject Creature(string name, GameObject parent, Type kind)
        {
            GameObject go = Build.Obj(name, parent, typeof(Animator), kind, typeof(CurrentHealth));
            go.GetComponent<CurrentHealth>().mine = kind == typeof(Pokemon);
            Build.Obj("Body", go);
            var hb = Build.Add<HealthBar>("HealthBar", go);
            hb.Bar = Build.Add<Barscript>("Bar", hb.gameObject);
            hb.XPBar = Build.Add<Barscript>("XPBar", hb.gameObject);
            hb.XPText = Build.Add<Text>("XPText", hb.gameObject);
            return Off(go);
        }

        static GameObject Off(GameObject go)
        {
            go.SetActive(false);
            return go;
        }
    }
}
