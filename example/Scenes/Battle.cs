/*
 * Builds the online battle scene "Multicraft", its networked player prefab and the Castle scenery,
 * and supplies BattleConnect, which puts that prefab into a room at run time. Battle() makes the
 * persistent parts and prefabs first, then the spawn spots, the BattleManager object and the
 * BattleUI hierarchy, linking the scripts to each other and wiring buttons to methods by name.
 * Many fields are set by reflection from name strings; a name the type lacks makes GetField return
 * null and the following SetValue throw. Build.Fill runs only after the explicit wiring, so
 * placeholders go only into fields still left empty.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    /// <summary>What the battle scene does to go online, as the networking library's connect-and-join-random and
    /// instantiate-on-join parts do: connects, joins a random room or makes one, and spawns the player prefab at the
    /// spot of its turn in the room (the spots face each other, so the two players look at one another).</summary>
    public class BattleConnect : Photon.MonoBehaviour
    {
        /// <summary>
        /// Indexed by player ID at join time, so it must hold at least one spot, or the modulo
        /// divides by zero.
        /// </summary>
        public Transform[] spawns;

        /// <summary>
        /// Photon passes this string as the game version, so only clients that use "Battle" are
        /// matched together.
        /// </summary>
        void Start() => PhotonNetwork.ConnectUsingSettings("Battle");
        void OnJoinedLobby() => PhotonNetwork.JoinRandomRoom();
        /// <summary>
        /// No open room to join, so one is made; a null name lets the server choose it.
        /// </summary>
        void OnPhotonRandomJoinFailed() => PhotonNetwork.CreateRoom(null);

        void OnJoinedRoom()
        {
            // Photon player IDs start at 1: ID 1 takes spots[0], ID 2 takes spots[1] and ID 3
            // wraps back to spots[0].
            Transform s = spawns[(PhotonNetwork.player.ID - 1) % spawns.Length];
            // Loads the prefab that PlayerPrefab registers under the same name, in interest group
            // 0.
            PhotonNetwork.Instantiate("BattlePlayer", s.position, s.rotation, 0);
        }
    }

    public static partial class Scenes
    {
        /// <summary>The online trainer battle. The menu loads it as "Multicraft", the name the battle scripts check.
        /// BattleManager with the executer, move list, enemy data and clips; BattleUI with the lobby screen (request
        /// button, record, party panel), the request panel and the battle screen (move panel, bag, switch panel); the
        /// Biomes with the Castle scenery (a PokemonHolder with every creature on both sides); the heal trigger; the
        /// player prefab "BattlePlayer" and what connects and spawns it.</summary>
        [Scene("Multicraft")]
        static void Battle()
        {
            // The shared persistent objects and the prefabs exist before any scene object that
            // could refer to them.
            Persistent();
            Build.Prefab("Attacked");
            PlayerPrefab();

            // Two spots 5 apart, facing each other: within the 7 that BattlePlayer looks ahead.
            var spots = new Transform[2];
            GameObject net = Build.Obj("Network", null, typeof(BattleConnect));
            // Spawn1 sits at z 10 facing +z and Spawn2 at z 15 turned 180 degrees to face -z, so
            // the two are 5 apart and face each other.
            for (int i = 0; i < 2; i++)
            {
                spots[i] = Build.Obj("Spawn" + (i + 1), net).transform;
                spots[i].position = new Vector3(0, 0, 10 + 5 * i);
                spots[i].rotation = Quaternion.Euler(0, 180 * i, 0);
            }
            net.GetComponent<BattleConnect>().spawns = spots;

            GameObject manager = Build.Obj("BattleManager", null, typeof(BattleManager), typeof(BattleExecuter), typeof(BattleMoveList),
                typeof(EnemyData), typeof(AudioBattle));
            var bm = manager.GetComponent<BattleManager>();
            var ex = manager.GetComponent<BattleExecuter>();
            var ml = manager.GetComponent<BattleMoveList>();
            // The same AudioBattle is handed on to the battle panel further down.
            bm.aS = manager.GetComponent<AudioBattle>();
            ml.Stat_ = new Stat();

            GameObject uiGo = Build.Obj("BattleUI", null, typeof(PhotonView), typeof(BattleUI));
            // A fixed view ID gives this scene object the same view on every client that loads the
            // scene.
            uiGo.GetComponent<PhotonView>().viewID = 1;
            var ui = uiGo.GetComponent<BattleUI>();
            ui.blk = Build.Add<Image>("Black", uiGo);
            ui.RegularScreen = Build.Obj("RegularScreen", uiGo);
            ui.Chat = Build.Obj("Chat", ui.RegularScreen).transform;
            // The chat field calls CC with the typed text when editing ends.
            ui.Chatter = Build.Wire(Build.Add<InputField>("ChatInput", ui.RegularScreen), ui, "CC");
            Build.Prefab("ChatText", typeof(Text));
            ui.SendRequestBttn = Build.Wire(Build.Add<Button>("SendRequest", ui.RegularScreen), ui, "xXX");
            ui.SendRequestBttn.gameObject.SetActive(false);
            ui.WaitingTxt = Build.Add<Text>("WaitingTxt", ui.RegularScreen);
            ui.WaitingTxt.gameObject.SetActive(false);
            // Each name must be a public Text field of BattleUI.
            foreach (string t in new[] { "Wins", "Losses", "GoldText", "DiamondsText" })
                typeof(BattleUI).GetField(t).SetValue(ui, Build.Add<Text>(t, ui.RegularScreen));
            GameObject party = Build.Obj("PartyPanel", ui.RegularScreen, typeof(Animator), typeof(BattlePanelSync));
            var pbs = party.GetComponent<BattlePanelSync>();
            // Every public field of BattlePanelSync gets a child named after it: a Text if it is a
            // Text field, an Image otherwise.
            foreach (FieldInfo f in typeof(BattlePanelSync).GetFields())
                f.SetValue(pbs, f.FieldType == typeof(Text) ? Build.Add<Text>(f.Name, party) : (object)Build.Add<Image>(f.Name, party));
            string[] slots = { "one", "two", "three", "four", "five", "six" };
            // Fields oneButton to sixButton get party slots that call ChangeCurrentPKM with 1 to
            // 6.
            for (int i = 0; i < 6; i++)
                typeof(BattleUI).GetField(slots[i] + "Button").SetValue(ui, Build.Wire(Bttn("Slot" + (i + 1) + "Button", party), pbs, "ChangeCurrentPKM", i + 1));

            ui.RequestPanel = Build.Obj("RequestPanel", uiGo);
            foreach (string t in new[] { "RequesterName", "EnemyName2", "EnemyWins", "EnemyLoss", "RatioTxt" })
                typeof(BattleUI).GetField(t).SetValue(ui, Build.Add<Text>(t, ui.RequestPanel));
            ui.AcceptButton = Build.Add<Button>("AcceptButton", ui.RequestPanel);
            ui.DenyButon = Build.Add<Button>("DenyButton", ui.RequestPanel);
            ui.RequestPanel.SetActive(false);
            ui.TopSlider = Build.Obj("TopSlider", uiGo);
            ui.TopSliderName = Build.Add<Text>("TopSliderName", ui.TopSlider);
            ui.TopSlider.SetActive(false);

            ui.BattleScreen = Build.Obj("BattleScreen", uiGo);
            ml.bttleTxt = Build.Add<Text>("BattleText", ui.BattleScreen);
            ui.EnemyStatusText = Build.Add<Text>("EnemyStatusText", ui.BattleScreen);
            ui.EnemyStatusText.gameObject.AddComponent<Animator>();
            GameObject panel = Build.Obj("BattlePanel", ui.BattleScreen, typeof(BattlePanel_), typeof(MoveImageUpdater));
            var bp = panel.GetComponent<BattlePanel_>();
            // The UI and the executer share this one panel.
            ui.bp = ex.bp = bp;
            bp.aS = bm.aS;
            bp.blk = ui.blk;
            bp.battleText = ml.bttleTxt;
            // Move buttons 1 to 4 call Fight with their number, and each one's label becomes the
            // matching moveNTxt field.
            for (int i = 1; i <= 4; i++)
                typeof(BattlePanel_).GetField("move" + i + "Txt").SetValue(bp, Build.Add<Text>("Move" + i + "Text", Build.Wire(Bttn("Move" + i, panel), bp, "Fight", i).gameObject));
            bp.SwitchButton = Build.Wire(Bttn("SwitchButton", panel), bp, "SwitchPokemon");
            // The same Bag method gets 1 from this button and 2 from the back button inside the
            // bag panel.
            Build.Wire(Bttn("BagButton", panel), bp, "Bag", 1);
            bp.bagPanel = Build.Obj("BagPanel", panel);
            Build.Wire(Bttn("BackButton", bp.bagPanel), bp, "Bag", 2);
            foreach (string t in new[] { "potionTxt", "superpotionTxt", "extremepotionTxt", "maxpotionTxt" })
                typeof(BattlePanel_).GetField(t).SetValue(bp, Build.Add<Text>(t, bp.bagPanel));
            string[] potions = { "PotionBttn", "SuperPotion", "extremPotion", "Maxpotion" };
            // The potion buttons are stored on BattleUI but call Inc on the panel with 1 to 4.
            for (int i = 0; i < 4; i++)
                typeof(BattleUI).GetField(potions[i]).SetValue(ui, Build.Wire(Bttn(potions[i], bp.bagPanel), bp, "Inc", i + 1));
            bp.bagPanel.SetActive(false);
            // The switch panel is itself a button that calls TurnOff on its SwitchPanel.
            bp.pokemonPanel = Build.Obj("PokemonPanel", panel, typeof(Animator), typeof(Button), typeof(SwitchPanel));
            var sw = bp.pokemonPanel.GetComponent<SwitchPanel>();
            Build.Wire(bp.pokemonPanel.GetComponent<Button>(), sw, "TurnOff");
            for (int i = 1; i <= 6; i++)
            {
                // Fields b1 to b6 get the slot buttons, each calling ChangePokemon with its
                // number, and t1 to t6 get their labels.
                typeof(SwitchPanel).GetField("b" + i).SetValue(sw, Build.Wire(Bttn("Slot" + i, bp.pokemonPanel), bp, "ChangePokemon", i));
                typeof(SwitchPanel).GetField("t" + i).SetValue(sw, Build.Add<Text>("SlotText" + i, bp.pokemonPanel));
            }
            bp.pokemonPanel.SetActive(false);
            panel.SetActive(false);
            ui.BattleScreen.SetActive(false);
            // Fill also reaches the inactive screens and panels, since it searches inactive
            // children too.
            Build.Fill(uiGo);

            // Set before Fill, so the party panel is kept and not replaced by a placeholder.
            bm.pbs = pbs;
            Build.Fill(manager);

            GameObject heal = Build.Obj("HealthRestore", null, typeof(BoxCollider), typeof(OnlineHealthRestore));
            heal.transform.position = new Vector3(20, 0, 0);
            // A trigger at x 20, away from both spawn spots.
            heal.GetComponent<BoxCollider>().isTrigger = true;
            heal.GetComponent<OnlineHealthRestore>().bs = pbs;
            heal.GetComponent<OnlineHealthRestore>().bm = bm;

            GameObject biomes = Build.Obj("Biomes", null, typeof(Biomes));
            // The Castle is not a child of Biomes, so the Fill below leaves the Castle's own
            // fields as they are.
            biomes.GetComponent<Biomes>().Craft = Castle();
            Build.Fill(biomes);
        }

        /// <summary>The networked player: PhotonView, BattleTrainer, BattlePlayer and BattleController (the last two off
        /// until the owner's BattleTrainer starts), UpdateName, a collider tagged "Player"; children "Cam" (what the
        /// player looks through), "Name" (the label) and the model that DontShow hides for its owner.</summary>
        static void PlayerPrefab()
        {
            // Registered under the name that BattleConnect instantiates.
            GameObject p = Build.Prefab("BattlePlayer", typeof(PhotonView), typeof(Animator), typeof(BattleTrainer), typeof(BattlePlayer),
                typeof(BattleController), typeof(UpdateName));
            p.tag = "Player";
            var box = p.AddComponent<BoxCollider>();
            // Centre 1 and height 2 make the box span y 0 to 2 from the player's feet.
            box.center = new Vector3(0, 1, 0);
            box.size = new Vector3(1, 2, 1);
            GameObject cam = Build.Obj("Cam", p, typeof(Camera));
            cam.tag = "MainCamera";
            // Eye height inside the collider.
            cam.transform.localPosition = new Vector3(0, 1.6f, 0);
            // One TextMesh is shared by BattleTrainer and UpdateName.
            var name = Build.Obj("Name", p).AddComponent<TextMesh>();
            GameObject model = Build.Obj("Model", p, typeof(DontShow));
            Build.Obj("Body", model, typeof(SkinnedMeshRenderer));

            var pv = p.GetComponent<PhotonView>();
            var bt = p.GetComponent<BattleTrainer>();
            bt.cam = cam.transform;
            bt.tm = name;
            var bpl = p.GetComponent<BattlePlayer>();
            bpl.cam = cam;
            bpl.T = bt;
            bpl.D = model.GetComponent<DontShow>();
            bpl.currentBiome = BattlePlayer.BiomeType.Castle;
            // BattlePlayer and BattleController start off and are turned on by the owner's
            // BattleTrainer.
            bpl.enabled = false;
            p.GetComponent<BattleController>().anim = p.GetComponent<Animator>();
            p.GetComponent<BattleController>().enabled = false;
            p.GetComponent<UpdateName>().tm = name;
            p.GetComponent<UpdateName>().pv = pv;
            model.GetComponent<DontShow>().pv = pv;
        }

        /// <summary>The Castle scenery that Biomes spawns for a battle: a PokemonHolder with the other trainer's name, the
        /// trainer who throws, and every creature of the holder, the player's on one side and the other trainer's
        /// ("e_") on the other, each off until the battle sends it out.</summary>
        static GameObject Castle()
        {
            GameObject craft = Engine.Asset("Castle");
            // Placed 50 units below the arena.
            craft.transform.position = new Vector3(0, -50, 0);
            var ph = craft.AddComponent<PokemonHolder>();
            ph.t = PokemonHolder.Types.Grass;
            Build.Obj("Name", craft).AddComponent<TextMesh>();
            Build.Obj("CraftHuman", craft, typeof(Animator));
            ph.pixelBallAnim = Build.Obj("PixelBall", craft, typeof(Animator)).GetComponent<Animator>();
            // The player's creatures stand at x -2 and the other trainer's at x 2; DeadSpot sits 3
            // below the other trainer's side.
            Transform mine = Build.Obj("Mine", craft).transform, theirs = Build.Obj("Theirs", craft).transform, dead = Build.Obj("DeadSpot", craft).transform;
            mine.localPosition = new Vector3(-2, 0, 0);
            theirs.localPosition = new Vector3(2, 0, 0);
            dead.localPosition = new Vector3(2, -3, 0);
            // Every public GameObject field of PokemonHolder becomes a creature; other fields are
            // skipped.
            foreach (FieldInfo f in typeof(PokemonHolder).GetFields())
            {
                if (f.FieldType != typeof(GameObject)) continue;
                bool enemy = f.Name.StartsWith("e_");
                string n = f.Name.Substring(enemy ? 2 : 0);
                // "e_charmander" gives an enemy named "Charmander" and "charmander" the player's
                // one; "venusar" becomes "Venusaur".
                n = n == "venusar" ? "Venusaur" : char.ToUpper(n[0]) + n.Substring(1);
                GameObject c = Build.Obj(n, enemy ? theirs.gameObject : mine.gameObject);
                Build.Obj("Body", c);
                if (enemy) c.AddComponent<EnemyPokemon>();
                else c.AddComponent<Pokemon>();
                var ch = c.AddComponent<CurrentHealth>();
                ch.mine = !enemy;
                // A fallen player creature goes to its own side's spot, an enemy one to DeadSpot.
                ch.DeadSpot = enemy ? dead : mine;
                c.AddComponent<Animator>();
                // Each creature's tackle aims at the opposite side's spot.
                c.AddComponent<UglyTackle>().HitSpot = enemy ? mine : theirs;
                // For the player's creatures, a MonoBehaviour type in the game's assembly named
                // like the species, such as "Charmander", is added too.
                if (!enemy && typeof(Pokemon).Assembly.GetType(n) is System.Type species && typeof(MonoBehaviour).IsAssignableFrom(species))
                    c.AddComponent(species);
                var bar = Build.Obj("HealthBar", c).AddComponent<HealthBar>();
                bar.Bar = Build.Obj("Health", bar.gameObject, typeof(Barscript)).GetComponent<Barscript>();
                bar.XPBar = Build.Obj("XP", bar.gameObject, typeof(Barscript)).GetComponent<Barscript>();
                bar.XPText = Build.Add<Text>("XPText", bar.gameObject);
                // Off until the battle sends it out, then stored in its PokemonHolder field.
                c.SetActive(false);
                f.SetValue(ph, c);
            }
            return craft;
        }
    }
}
