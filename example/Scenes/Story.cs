/*
 * Builds the five story areas with one method. RegisterAll passes the scene name in because Story
 * takes a parameter, and the only value that name changes is EndScene.LevelToLoad. The method
 * makes the persistent objects and, if absent, Biomes, then the root objects World, Manager,
 * Player, Canvas and Audio, and fills the fields of Manager, UIHolder, CanvasHolder, Player_Story
 * and the battle scripts with named children. Kids uses reflection to give still-empty fields a
 * child, so any code that reads those fields back must run after the matching Kids call. Holder
 * builds one battle model per PokemonHolder field, Door, Message, Place and AddTrainer build the
 * world's triggers, and Build.Fill runs last on the five roots.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>The story world, one area per scene name: the player with its camera, the manager object
        /// (Manager, Executer, MoveList_Story), the canvas (UIHolder, CanvasHolder, the regular screen with the
        /// party panel, the battle panel with the switch panel, the computer, market, evolution and debris
        /// screens), the battle holder with a model per species, the center, the mart, trainers and the world's
        /// triggers and movers. The areas differ only in the number of the next area.</summary>
        [Scene("Outside", "Outside2", "Outside3", "Outside4", "Outside5")]
        static void Story(string scene)
        {
            // Makes PokemonStats and Ads only if none exist yet.
            Persistent();
            Build.Prefab("Attacked");
            // Biomes is made only when none is found.
            if (UnityEngine.Object.FindObjectOfType<Biomes>() == null)
            {
                var biomes = Build.Obj("Biomes", null, typeof(Biomes)).GetComponent<Biomes>();
                // Each public GameObject field of Biomes that lacks HideInInspector is loaded from
                // the asset named after the field plus "Biome". For example, a field named Forest
                // would load "ForestBiome".
                foreach (FieldInfo f in typeof(Biomes).GetFields())
                    if (f.FieldType == typeof(GameObject) && !f.IsDefined(typeof(HideInInspector))) f.SetValue(biomes, Engine.Asset(f.Name + "Biome"));
            }

            // The world comes first: Transport seeds the "Spot" that Manager.Start reads in "Outside".
            GameObject world = Build.Obj("World");
            Build.Obj("Transport", world, typeof(BoxCollider), typeof(Transport));
            GameObject manager = Build.Obj("Manager", null, typeof(Manager), typeof(Executer), typeof(MoveList_Story));
            // Only the player carries the "Player" tag in these scenes, and its camera is a child
            // of it.
            GameObject player = Build.Obj("Player", null, typeof(BoxCollider), typeof(FirstPersonController), typeof(Player_Story), typeof(Slots));
            player.tag = "Player";
            GameObject cam = Build.Obj("Camera", player, typeof(Camera));
            cam.tag = "MainCamera";
            GameObject canvas = Build.Obj("Canvas", null, typeof(UIHolder), typeof(CanvasHolder));
            GameObject audio = Build.Obj("Audio", null, typeof(Audio_Story));

            var M = manager.GetComponent<Manager>();
            var ml = manager.GetComponent<MoveList_Story>();
            var p = player.GetComponent<Player_Story>();
            var ui = canvas.GetComponent<UIHolder>();
            var C = canvas.GetComponent<CanvasHolder>();
            // MoveList_Story starts with a fresh Stat each time the area is built.
            ml.Stat_ = new Stat();
            M.canvas = canvas.transform;

            // The overworld screen: currencies, party panel, badges, run button.
            ui.blk = Build.Add<Image>("Black", canvas);
            // The black overlay is set to opaque black, while the guider and battle texts below
            // start hidden.
            ui.blk.color = Color.black;
            ui.GuiderText = Build.Add<Text>("GuiderText", canvas);
            ui.GuiderText.gameObject.SetActive(false);
            ml.bttleTxt = Build.Add<Text>("BattleText", canvas);
            ml.bttleTxt.gameObject.SetActive(false);
            ui.regScreen = Build.Obj("RegularScreen", canvas);
            ui.goldText = Build.Add<Text>("Gold", ui.regScreen);
            ui.DiamondsTxt = Build.Add<Text>("Diamonds", ui.regScreen);
            ui.runButton = Btn("RunShoes", ui.regScreen);
            GameObject party = Build.Obj("PartyPanel", ui.regScreen, typeof(Animator), typeof(PanelSync));
            C.PokemonPanel = party.GetComponent<Animator>();
            p.ps = party.GetComponent<PanelSync>();
            // Gives PanelSync's still-empty fields their children before the slot buttons are
            // made.
            Kids(party);
            Button[] slots = new Button[6];
            // Slot1Button to Slot6Button call PanelSync.ChangeCurrentPKM with 1 to 6, so loop
            // index i passes i + 1.
            for (int i = 0; i < 6; i++) slots[i] = Build.Wire(Btn("Slot" + (i + 1) + "Button", party), p.ps, "ChangeCurrentPKM", i + 1);
            // The same six buttons are also stored on UIHolder, one field each.
            ui.oneButton = slots[0]; ui.twoButton = slots[1]; ui.threeButton = slots[2];
            ui.fourButton = slots[3]; ui.fiveButton = slots[4]; ui.sixButton = slots[5];
            GameObject badges = Build.Obj("BadgePanel", ui.regScreen, typeof(Animator));
            C.BadgePanel = badges.GetComponent<Animator>();
            Image[] badge = new Image[8];
            // Badge1 to Badge8 sit under BadgePanel and are copied into UIHolder's eight badge
            // fields.
            for (int i = 0; i < 8; i++) badge[i] = Build.Add<Image>("Badge" + (i + 1), badges);
            ui.Badge1 = badge[0]; ui.Badge2 = badge[1]; ui.Badge3 = badge[2]; ui.Badge4 = badge[3];
            ui.Badge5 = badge[4]; ui.Badge6 = badge[5]; ui.Badge7 = badge[6]; ui.Badge8 = badge[7];
            C.Invetory = Build.Obj("Inventory", ui.regScreen);
            C.RepelText = Build.Add<Text>("RepelText", C.Invetory);
            C.SRepelText = Build.Add<Text>("SRepelText", C.Invetory);
            C.QRepelText = Build.Add<Text>("QRepelText", C.Invetory);
            C.Invetory.SetActive(false);
            // UseRepel1 to UseRepel3 pass 1 to 3 to CanvasHolder.UseRepel.
            for (int i = 1; i <= 3; i++) Build.Wire(Btn("UseRepel" + i, C.Invetory), C, "UseRepel", i);
            // The inventory button is wired twice, to SetActive(true) on the inventory and to
            // CanvasHolder.CheckInventory, relying on the Button that the inner Wire returns.
            Build.Wire(Build.Wire(Btn("InventoryButton", ui.regScreen), C.Invetory, "SetActive", true), C, "CheckInventory");
            Build.Wire(Btn("CloseInventory", C.Invetory), C.Invetory, "SetActive", false);
            C.RepelStatus = Build.Obj("RepelStatus", canvas, typeof(Animator));
            // Only CanvasHolder fields with "Repel" in their name that are still null get children
            // under RepelStatus. RepelText, SRepelText and QRepelText are already set, so they are
            // skipped.
            Kids(C, C.RepelStatus, "Repel");
            // CanvasHolder's remaining fields containing "bike" get children on the regular
            // screen.
            Kids(C, ui.regScreen, "bike");
            C.RepelStatus.SetActive(false);
            GameObject joystick = Build.Obj("Joystick", canvas, typeof(UltimateJoystick));
            p.UJ = joystick.GetComponent<UltimateJoystick>();
            // The stick and its base are RectTransforms under the "Joystick" object.
            p.UJ.joystick = Build.Obj("Stick", joystick, typeof(RectTransform)).GetComponent<RectTransform>();
            p.UJ.joystickBase = Build.Obj("Base", joystick, typeof(RectTransform)).GetComponent<RectTransform>();
            M.LJoystick = joystick;
            M.Notifier = Build.Obj("Notifier", canvas);
            M.TownNotifierText = Build.Add<Text>("TownNotifierText", M.Notifier);
            M.Notifier.SetActive(false);

            // The screens the world opens: pause, computer, market, gym slides, evolution, debris, rating.
            ui.pauseScreen = Panel("PauseScreen", canvas);
            // The computer screen starts closed like every Panel and carries ComputerHolder with
            // three pages.
            ui.computerScreen = Panel("ComputerScreen", canvas, typeof(ComputerHolder));
            var pc = ui.computerScreen.GetComponent<ComputerHolder>();
            pc.one = Build.Obj("Page1", ui.computerScreen);
            pc.two = Build.Obj("Page2", ui.computerScreen);
            pc.three = Build.Obj("Page3", ui.computerScreen);
            pc.sidePanelanim = Build.Obj("SidePanel", ui.computerScreen, typeof(Animator)).GetComponent<Animator>();
            // The order matters: the sidePanel fields are filled under SidePanel first, and
            // because Kids skips fields that are already set, only the remaining fields end up on
            // Page1.
            Kids(pc, pc.sidePanelanim.gameObject, "sidePanel");
            Kids(pc, pc.one);
            // A species button picks its species (metapad and jiggly by their species' names), a side panel slot takes it in.
            foreach (FieldInfo f in typeof(ComputerHolder).GetFields())
            {
                string n = f.Name;
                // Only Button fields are wired. The others were filled by Kids and need no
                // listener.
                if (f.FieldType != typeof(Button)) continue;
                // "sidePanel" is nine letters, so n[9] is the digit after it: "sidePanel3" gives
                // '3' - '0' = 3 for ChangePokemon. Any other button passes its name with a capital
                // first letter, such as "pikachu" becoming "Pikachu", except metapad and jiggly,
                // which map to "Metapod" and "Jigglypuff".
                if (n.StartsWith("sidePanel")) Build.Wire((Button)f.GetValue(pc), pc, "ChangePokemon", n[9] - '0');
                else Build.Wire((Button)f.GetValue(pc), pc, "Current", n == "metapad" ? "Metapod" : n == "jiggly" ? "Jigglypuff" : char.ToUpper(n[0]) + n.Substring(1));
            }
            ui.marketScreen = Panel("MarketScreen", canvas, typeof(Updater));
            var market = ui.marketScreen.GetComponent<Updater>();
            market.One = Build.Obj("MarketPage1", ui.marketScreen);
            market.Two = Build.Obj("MarketPage2", ui.marketScreen);
            // Updater's and any other script's empty fields get children on the market screen, and
            // then UIHolder's "Txt" fields do too. The goods array below must come after these
            // calls, or it would read nulls.
            Kids(ui.marketScreen);
            Kids(ui, ui.marketScreen, "Txt");
            // The goods and labels arrays pair by index, eleven each. For example, index 5,
            // superBttn, buys "Super Potion".
            Button[] goods = { market.pixelballBttn, market.greatballBttn, market.superballBttn, market.extremeballBttn, market.potionBttn, market.superBttn,
                market.extremepotionBttn, market.maxPotionBttn, market.repelBttn, market.SRepelBttn, market.QRepelBttn };
            string[] labels = { "Pixel Ball", "Great Ball", "Super Ball", "Extreme Ball", "Potion", "Super Potion", "ePotion", "mxPotion", "Repel", "SRepel", "QRepel" };
            // The loop runs over goods.Length, so labels needs at least as many entries.
            for (int i = 0; i < goods.Length; i++) Build.Wire(goods[i], market, "Buy", labels[i]);
            ui.TopSlide = Panel("TopSlide", canvas);
            // The top slide gets a text and a person image, and all these slide and event panels
            // start closed.
            Build.Add<Text>("SlideText", ui.TopSlide);
            Build.Add<Image>("PersonIMG", ui.TopSlide);
            ui.BottomSlide = Panel("BottomSlide", canvas);
            ui.evoPanel = Panel("EvoPanel", canvas);
            Kids(ui, ui.evoPanel, "evolve");
            // Reads evolveBttn1 to evolveBttn6 back from UIHolder after the "evolve" pass of Kids.
            // Button i calls Manager.CheckEvolution(i), and if a name is absent, GetField returns
            // null and this line throws.
            for (int i = 1; i <= 6; i++) Build.Wire((Button)typeof(UIHolder).GetField("evolveBttn" + i).GetValue(ui), M, "CheckEvolution", i);
            ui.debrisPanel = Panel("DebrisPanel", canvas);
            // The debris Yes button is kept here and wired at the end, once the Debris object with
            // its DebrisChecker exists.
            Button debrisYes = Btn("Yes", Build.Obj("Popup", ui.debrisPanel));
            ui.ratePanel = Panel("RatePanel", canvas);
            // The rate button passes "Rate" to Manager.URLOpener.
            Build.Wire(Btn("Rate", ui.ratePanel), M, "URLOpener", "Rate");
            C.BikeScreen = Panel("BikeScreen", canvas);
            Build.Wire(Btn("BuyBike", C.BikeScreen), C, "BuyBike");
            C.StorePanel = Panel("StorePanel", canvas);
            // This sign text is later given to the "Sign" trigger.
            Text sign = Build.Add<Text>("SignText", canvas);

            // The battle panel: fight, bag (balls and potions), run and switch, with the party's switch panel.
            GameObject bpo = Panel("BattlePanel", canvas, typeof(BattlePanel_Story), typeof(MoveImageUpdater));
            var bp = bpo.GetComponent<BattlePanel_Story>();
            p.BattlePanel = bpo;
            p.bp = bp;
            Text[] moves = new Text[4];
            // For i = 0, this makes button Fight1, wires it to Fight(1) and gives it a child text
            // Move1, which becomes move1Txt.
            for (int i = 0; i < 4; i++) moves[i] = Build.Add<Text>("Move" + (i + 1), Build.Wire(Btn("Fight" + (i + 1), bpo), bp, "Fight", i + 1).gameObject);
            bp.move1Txt = moves[0]; bp.move2Txt = moves[1]; bp.move3Txt = moves[2]; bp.move4Txt = moves[3];
            bp.RunButton = Build.Wire(Btn("RunButton", bpo), bp, "Run");
            bp.SwitchButton = Build.Wire(Btn("SwitchButton", bpo), bp, "SwitchPokemon");
            // The bag button calls Bag(1), and the bag panel's CloseBag calls Bag(2).
            bp.BagButton = Build.Wire(Btn("BagButton", bpo), bp, "Bag", 1);
            // Each of the three buttons gets a child text named after it, such as "RunButtonText".
            foreach (Button b in new[] { bp.RunButton, bp.SwitchButton, bp.BagButton }) Build.Add<Text>(b.name + "Text", b.gameObject);
            bp.guiderText = Build.Add<Text>("BattleGuider", canvas);
            bp.battleText = Build.Add<Text>("BattleInfo", canvas);
            bp.blk = Build.Add<Image>("BagBlack", canvas);
            bp.bagPanel = Build.Obj("BagPanel", bpo);
            Kids(bp, bp.bagPanel, "Txt");
            Kids(ui, bp.bagPanel, "Bttn");
            // The "otion" pass picks up potion fields whatever the case of their P, such as
            // SuperPotion and Maxpotion. PotionBttn is already filled by the "Bttn" pass and is
            // skipped.
            Kids(ui, bp.bagPanel, "otion");
            Build.Wire(Btn("CloseBag", bp.bagPanel), bp, "Bag", 2);
            // These arrays read the fields that the Kids calls above created.
            Button[] potions = { ui.PotionBttn, ui.SuperPotion, ui.extremPotion, ui.Maxpotion }, balls = { ui.PixelBallBttn, ui.GreatPixelBttn, ui.SuperBttn, ui.ExtremeBttn };
            string[] ball = { "Pixel Ball", "Great Pixel Ball", "Super Pixel Ball", "Extreme Pixel Ball" };
            // Potions and balls pair by index. For example, i = 2 wires extremPotion to Inc(3) and
            // SuperBttn to UseBall("Super Pixel Ball").
            for (int i = 0; i < 4; i++) { Build.Wire(potions[i], bp, "Inc", i + 1); Build.Wire(balls[i], bp, "UseBall", ball[i]); }
            bp.enemyPanel = Build.Obj("EnemyPanel", bpo);
            // Every BattlePanel_Story field still empty at this point goes under EnemyPanel, not
            // only the enemy ones, and MoveImageUpdater's empty fields then go on the battle panel
            // itself.
            Kids(bp, bp.enemyPanel);
            Kids(bpo.GetComponent<MoveImageUpdater>(), bpo);
            bp.pokemonPanel = Panel("SwitchPanel", bpo, typeof(Image), typeof(Button), typeof(Animator), typeof(SwitchPanel));
            // Fills SwitchPanel's b1 to b6 and the fields of the panel's other scripts, which must
            // happen before the picks array reads them.
            Kids(bp.pokemonPanel);
            var sw = bp.pokemonPanel.GetComponent<SwitchPanel>();
            // Clicking the switch panel's own Button calls SwitchPanel.TurnOff.
            Build.Wire(bp.pokemonPanel.GetComponent<Button>(), sw, "TurnOff");
            Button[] picks = { sw.b1, sw.b2, sw.b3, sw.b4, sw.b5, sw.b6 };
            // b1 to b6 pass "Slot1" to "Slot6" to UIHolder.SwitchPokemon.
            for (int i = 0; i < 6; i++) Build.Wire(picks[i], ui, "SwitchPokemon", "Slot" + (i + 1));

            // The battle holder and the badge popup.
            p.cam = cam;
            // Player_Story gets the player camera and an encounterTime of 7.
            p.encounterTime = 7;
            M.PH = Holder();
            M.BadgeWinnerPref = Engine.Asset("BadgeWinner");
            // The badge popup asset gets an Animator, a text and an image.
            M.BadgeWinnerPref.AddComponent<Animator>();
            Build.Add<Text>("Text", M.BadgeWinnerPref);
            Build.Add<Image>("Image", M.BadgeWinnerPref);

            // The center (heal counter, computer, exit) and the mart (clerk), each behind its door.
            GameObject centerReturn = Build.Obj("CenterReturn", world);
            // The return spots sit at x = 10 for the center and x = -10 for the mart, both at z =
            // 5.
            centerReturn.transform.position = new Vector3(10, 0, 5);
            GameObject martReturn = Build.Obj("ViridianMart", world);
            martReturn.transform.position = new Vector3(-10, 0, 5);
            M.CenterGO = Build.Obj("Center", world);
            GameObject centerSpot = Build.Obj("CenterSpot", M.CenterGO);
            centerSpot.transform.position = new Vector3(0, 0, 100);
            Door("CenterDoor", world, centerSpot, centerReturn);
            // The center's inner trigger has a null destination, while the mart's exit names
            // martReturn for both destination and return.
            Door("CenterTrigger", M.CenterGO, null, centerReturn);
            Build.Obj("Counter", M.CenterGO, typeof(BoxCollider), typeof(ImageHolder), typeof(CenterTrigger));
            // Entering the PC trigger sends LogOn to Manager, and leaving it sends LogOff.
            Message("PC", M.CenterGO, manager, "LogOn", "LogOff");
            // The center and the mart start inactive.
            M.CenterGO.SetActive(false);
            M.MartGO = Build.Obj("Mart", world);
            GameObject martSpot = Build.Obj("MartSpot", M.MartGO);
            // The mart's interior spot is at z = -100, opposite the center's at z = 100.
            martSpot.transform.position = new Vector3(0, 0, -100);
            Door("MartDoor", world, martSpot, martReturn);
            Door("MartExit", M.MartGO, martReturn, martReturn);
            Message("Clerk", M.MartGO, manager, "Prompt", "PromptOff");
            M.MartGO.SetActive(false);

            // Wild grass and trainers.
            var grass = Build.Obj("Grass", world, typeof(BoxCollider), typeof(WildPokemonTrigger)).GetComponent<WildPokemonTrigger>();
            // Grass offers these three species, with lowestPossibleLevel 3 and
            // highestPossibleLevel 6.
            grass.PossiblePokemon = new[] { "Pidgey", "Rattata", "Caterpie" };
            grass.lowestPossibleLevel = 3;
            grass.highestPossibleLevel = 6;
            // Shown as "Bug Catcher", worth 10 gold, with Caterpie at level 3 and Weedle at level
            // 4.
            AddTrainer("BugCatcher", world, "Bug Catcher", 10, "Caterpie", 3, "Weedle", 4);
            Trainer brock = AddTrainer("Brock", world, "Brock", 50, "Geodude", 8, "Onix", 10);
            // Brock alone is set up as a gym leader, in the rock gym area.
            brock.GymLeader = true;
            brock.LeaderName = Trainer.Leader.Brock;
            brock.A = Trainer.Area.RockGym;

            // Places (S5).
            Place("Pallet", world, TownMusic.Town.Pallet);
            // Each place is a trigger that holds a TownMusic.Town value.
            Place("Route1", world, TownMusic.Town.Route1);
            Place("Viridian", world, TownMusic.Town.Viridian);
            var fog = Build.Obj("Fog", world, typeof(BoxCollider), typeof(FogTrigger)).GetComponent<FogTrigger>();
            fog.fogColor = Color.white;
            // The fog trigger uses white with a density of 0.05.
            fog.density = 0.05f;
            Build.Obj("MtMoon", world, typeof(BoxCollider), typeof(MtMoonTrigger));
            Transform caveSpot = Build.Obj("CaveSpot", world).transform;
            caveSpot.position = new Vector3(100, 0, 100);
            Build.Obj("CaveEntrance", world, typeof(BoxCollider), typeof(CaveTrigger)).GetComponent<CaveTrigger>().GoToSpot = caveSpot;
            // OutOfBounds resets to (0, 2, 0), while Ledge uses the ReturnSpot option.
            Build.Obj("OutOfBounds", world, typeof(BoxCollider), typeof(PositionReset)).GetComponent<PositionReset>().ResetVector = new Vector3(0, 2, 0);
            Build.Obj("Ledge", world, typeof(BoxCollider), typeof(PositionReset)).GetComponent<PositionReset>().option = PositionReset.Option.ReturnSpot;
            // The house trigger's GOToSetFalse is the HouseInside object.
            Build.Obj("House", world, typeof(BoxCollider), typeof(TriggerObjec)).GetComponent<TriggerObjec>().GOToSetFalse = Build.Obj("HouseInside", world);
            var optimize = Build.Obj("Town", world, typeof(BoxCollider), typeof(TriggerOptimize)).GetComponent<TriggerOptimize>();
            // The Town trigger uses TurnOffWhenLeave on TownProps.
            optimize.Option = TriggerOptimize.T.TurnOffWhenLeave;
            optimize.GO = new[] { Build.Obj("TownProps", world) };
            GameObject loading = Build.Obj("LoadingScreen", canvas, typeof(LoadingScreen));
            // The loading screen starts hidden and is handed to RouteEnd.
            loading.SetActive(false);
            var end = Build.Obj("RouteEnd", world, typeof(BoxCollider), typeof(EndScene)).GetComponent<EndScene>();
            end.LoadGO = loading;
            // "Outside" gives 2. Otherwise the text after the first seven letters is parsed, then
            // taken mod 4 plus 1: Outside2 gives 3, Outside3 gives 4, Outside4 gives 0 + 1 = 1 and
            // Outside5 gives 1 + 1 = 2.
            end.LevelToLoad = scene == "Outside" ? 2 : int.Parse(scene.Substring(7)) % 4 + 1;

            // People and messages (S6).
            var talk = Build.Obj("OldMan", world, typeof(BoxCollider), typeof(TriggerTalk)).GetComponent<TriggerTalk>();
            talk.person = "Old Man";
            talk.msg = "The tall grass is full of wild monsters!";
            var text = Build.Obj("Sign", world, typeof(BoxCollider), typeof(TriggerText)).GetComponent<TriggerText>();
            // The sign shows its message in the canvas text made earlier.
            text.t = sign;
            text.Msg = "Coming Soon...";
            Message("Dude", world, manager, "Dude", "TextFree");
            Message("Wizard", world, manager, "Wizard", "LeaveW");
            // BikeShop and Exit pass null as their leave message.
            Message("BikeShop", world, manager, "Bike", null);
            Message("Exit", world, manager, "Quit", null);

            // Extras (S10).
            var agent = Build.Obj("Assistant", world, typeof(BoxCollider), typeof(TriggerTalk), typeof(AgentScript)).GetComponent<AgentScript>();
            // The assistant's TriggerTalk and AgentScript share one object, with its block and
            // body as separate objects.
            agent.GetComponent<TriggerTalk>().person = "Assistant";
            agent.GetComponent<TriggerTalk>().msg = "I have something for you! You must prove yourself worthy first! Beat the first gym!";
            agent.block = Build.Obj("Block", world);
            agent.body = Build.Obj("AssistantBody", agent.gameObject);
            // The Yes button kept from the debris popup now calls DebrisChecker.V.
            Build.Wire(debrisYes, Build.Obj("Debris", world, typeof(BoxCollider), typeof(DebrisChecker)).GetComponent<DebrisChecker>(), "V");
            Build.Obj("Destroyer", world, typeof(BoxCollider), typeof(Destroyer));
            Build.Obj("AdPrompt", world, typeof(BoxCollider), typeof(AdPromptTrigger));
            Build.Obj("BikeStand", world, typeof(BoxCollider), typeof(TriggerBuy)).GetComponent<TriggerBuy>().product = "bike";

            // World movement (S11).
            Build.Obj("Follower", world, typeof(Animator), typeof(AIFollow)).GetComponent<AIFollow>().target = player.transform;
            Build.Obj("Villager", world, typeof(Animator), typeof(AIMovement)).GetComponent<AIMovement>().speed = 1;
            Build.Obj("WildMonster", world, typeof(MonsterMove)).GetComponent<MonsterMove>().speed = 1;
            Build.Obj("Runner", world, typeof(RunningScript)).GetComponent<RunningScript>().Turn = RunningScript.T.Left;
            Build.Obj("Chaser", world, typeof(ChildRotation)).GetComponent<ChildRotation>().target = player.transform;
            Build.Obj("Windmill", world, typeof(Rot));
            var fan = Build.Obj("Fan", world, typeof(RotateAxis)).GetComponent<RotateAxis>();
            // The fan turns about y at speed 90.
            fan.X = RotateAxis.Axix.y;
            fan.speed = 90;
            Build.Obj("Splash", world, typeof(AudioSource), typeof(PitchRandomizer));
            var lamp = Build.Obj("Lamp", world, typeof(TurnOffOn)).GetComponent<TurnOffOn>();
            lamp.seconds = 2;
            lamp.TurnOn = Build.Obj("LampOn", lamp.gameObject);
            // The lamp's on-state starts inactive and its off-state active, with seconds set to 2.
            lamp.TurnOn.SetActive(false);
            lamp.TurnOff = Build.Obj("LampOff", lamp.gameObject);
            var lights = Build.Obj("Lights", world, typeof(WaitTurnOn)).GetComponent<WaitTurnOn>();
            lights.secs = 2;
            lights.GOs = new[] { Build.Obj("StreetLight", lights.gameObject) };
            // The street light starts inactive, and WaitTurnOn has secs set to 2.
            lights.GOs[0].SetActive(false);
            Build.Obj("Smoke", world, typeof(DestroyLocal)).GetComponent<DestroyLocal>().seconds = 2;
            // The Bumper with its Detecter is a child of Cart.
            Build.Obj("Bumper", Build.Obj("Cart", world), typeof(BoxCollider), typeof(Detecter));
            var scaler = Build.Obj("Scaler", world, typeof(Scaler)).GetComponent<Scaler>();
            // The scaler shares the manager's MoveList_Story and starts from a base scale of one.
            scaler.ml = ml;
            scaler.baseScale = Vector3.one;
            scaler.dec = true;
            Build.Obj("Icons", canvas, typeof(IconPreview));
            Build.Obj("FadeImage", canvas, typeof(Image), typeof(Fade));

            // Runs after every field above is set. The PokemonHolder and Biomes roots are not in
            // this list.
            foreach (GameObject root in new[] { world, manager, player, canvas, audio })
                Build.Fill(root);
        }

        /// <summary>A button with its image.</summary>
        static Button Btn(string name, GameObject parent) => Build.Obj(name, parent, typeof(Image), typeof(Button)).GetComponent<Button>();

        /// <summary>A panel that starts closed.</summary>
        static GameObject Panel(string name, GameObject parent, params Type[] components)
        {
            GameObject go = Build.Obj(name, parent, components);
            // Callers get the panel back already inactive.
            go.SetActive(false);
            return go;
        }

        /// <summary>Gives every still-empty Text, Image, Button or Barscript field of the object's scripts a child of
        /// that type named after the field (a button with its image), so that the field shows and hides with the
        /// object.</summary>
        static void Kids(GameObject go)
        {
            // Covers each MonoBehaviour on the object, UI components such as Image and Button
            // included.
            foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>()) Kids(mb, go);
        }

        /// <summary>The same for one script's fields whose name holds the given part, under another object.</summary>
        static void Kids(MonoBehaviour mb, GameObject under, string part = "")
        {
            foreach (FieldInfo f in mb.GetType().GetFields())
            {
                Type t = f.FieldType;
                // An empty part matches every name, because Contains("") is true. Fields that are
                // already set or marked HideInInspector are never replaced, which is why calls
                // made in a different order place fields under different parents.
                if (!f.Name.Contains(part) || f.GetValue(mb) != null || f.IsDefined(typeof(HideInInspector))) continue;
                // A Button field gets an object with both an Image and a Button, made by Btn.
                // Text, Image and Barscript fields get a plain child of that type.
                if (t == typeof(Button)) f.SetValue(mb, Btn(f.Name, under));
                else if (t == typeof(Text) || t == typeof(Image) || t == typeof(Barscript)) f.SetValue(mb, Build.Obj(f.Name, under, t).GetComponent(t));
            }
        }

        /// <summary>The battle holder, closed until a battle: a model per species that the party can hold, named
        /// after it (Pokemon, CurrentHealth, its species script), and an "e_" model per opponent (EnemyPokemon,
        /// CurrentHealth, its species script as an enemy); each with a body first and a health bar.</summary>
        static PokemonHolder Holder()
        {
            GameObject holder = Build.Obj("PokemonHolder", null, typeof(PokemonHolder));
            var ph = holder.GetComponent<PokemonHolder>();
            // The pixel ball has its own PixelBall script, and the holder keeps its Animator.
            ph.pixelBallAnim = Build.Obj("PixelBall", holder, typeof(Animator), typeof(PixelBall)).GetComponent<Animator>();
            // One DeadSpot and one HitSpot are shared by every model.
            Transform deadSpot = Build.Obj("DeadSpot", holder).transform, hitSpot = Build.Obj("HitSpot", holder).transform;
            foreach (FieldInfo f in typeof(PokemonHolder).GetFields())
            {
                // Only GameObject fields of PokemonHolder become models.
                if (f.FieldType != typeof(GameObject)) continue;
                bool enemy = f.Name.StartsWith("e_");
                string species = f.Name.Substring(enemy ? 2 : 0);
                // An "e_" prefix marks an enemy and is stripped. The first letter is then
                // capitalised, and "venusar" is the one name that is also respelt, so a field
                // e_venusar would give enemy = true and the species "Venusaur".
                species = char.ToUpper(species[0]) + (species == "venusar" ? "enusaur" : species.Substring(1));
                // Enemy models keep the field name, while party models take the species name.
                GameObject m = Build.Obj(enemy ? f.Name : species, holder);
                // The model is deactivated before its scripts are added, so their Awake does not
                // run during the build.
                m.SetActive(false);
                m.AddComponent(enemy ? typeof(EnemyPokemon) : typeof(Pokemon));
                var ch = m.AddComponent<CurrentHealth>();
                ch.mine = !enemy;
                ch.body = Build.Obj("Body", m);
                ch.DeadSpot = deadSpot;
                m.AddComponent<Animator>();
                m.AddComponent<UglyTackle>().HitSpot = hitSpot;
                // Looks for a type whose full name is exactly the species in the assembly of
                // Pokemon. It is added only if it is a MonoBehaviour, and for an enemy model its
                // public "enemy" field, if any, is set to true.
                Type script = typeof(Pokemon).Assembly.GetType(species);
                if (script != null && typeof(MonoBehaviour).IsAssignableFrom(script))
                {
                    Component s = m.AddComponent(script);
                    if (enemy) script.GetField("enemy")?.SetValue(s, true);
                }
                // Each model gets a HealthBar child whose empty fields Kids fills.
                Kids(Build.Obj("HealthBar", m, typeof(HealthBar)));
                f.SetValue(ph, m);
            }
            // The whole holder is then made inactive and handed to Manager.PH.
            holder.SetActive(false);
            return ph;
        }

        /// <summary>A door: walking in moves the player to the destination (null: back to the manager's return
        /// spot) and records the return spot.</summary>
        static void Door(string name, GameObject parent, GameObject destination, GameObject returnSpot)
        {
            var door = Build.Obj(name, parent, typeof(BoxCollider), typeof(MovePlayer)).GetComponent<MovePlayer>();
            // A null destination or return spot stays null on MovePlayer.
            door.Destination = destination?.transform;
            door.ReturnDestination = returnSpot?.transform;
        }

        /// <summary>A trigger that sends its messages to the manager on entry and exit.</summary>
        static void Message(string name, GameObject parent, GameObject manager, string enter, string leave)
        {
            // A leave message of null is stored as is.
            var m = Build.Obj(name, parent, typeof(BoxCollider), typeof(TriggerMessage)).GetComponent<TriggerMessage>();
            m.GO = manager;
            m.Message = enter;
            m.MessageLeave = leave;
        }

        static void Place(string name, GameObject parent, TownMusic.Town town) =>
            Build.Obj(name, parent, typeof(BoxCollider), typeof(TownMusic)).GetComponent<TownMusic>().Place = town;

        /// <summary>A trainer with its lose trigger and two creatures.</summary>
        static Trainer AddTrainer(string name, GameObject parent, string shown, int gold, string first, int firstLevel, string second, int secondLevel)
        {
            GameObject go = Build.Obj(name, parent, typeof(BoxCollider), typeof(Animator), typeof(Look), typeof(Trainer));
            var t = go.GetComponent<Trainer>();
            t.Name = shown;
            t.GoldAmount = gold;
            t.CatchPhrase = "You can't beat me!";
            t.SaltyPhrase = "You were lucky.";
            t.EnemySlot1 = first;
            t.Slot1Level = firstLevel;
            t.EnemySlot2 = second;
            t.Slot2Level = secondLevel;
            // The lose trigger is a child named after the trainer plus "Lose", such as
            // "BrockLose".
            t.LoseTrigger = Build.Obj(name + "Lose", go, typeof(BoxCollider), typeof(LoseTrigger));
            return t;
        }
    }
}
