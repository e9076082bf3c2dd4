/*
 * Builds the two online lobby worlds, "World1" and "World2", from one method. It creates
 * RoomManager with a scene PhotonView, the two spawn spots, the standby camera and the "UI" canvas
 * with its HUD, menu, creature chooser and buy prompt, then registers the networked prefabs. The
 * static name lists drive the creature set: OnlineCreatures yields one prefab each, Legendaries
 * sends a pick button to PaySelection instead of ChangePKM, and Flyers and TwoTaunts set
 * per-creature flags inside Creature. Each creature prefab keeps its NetworkPlayer, Controller,
 * cameras and RotateCamera disabled or inactive.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>The creatures that UI.UpdateIMG shows and PhotonNetwork.Instantiate spawns by name, and the two
        /// prefabs that RoomManager's Space and Q keys spawn.</summary>
        static readonly string[] OnlineCreatures =
        {
            "Bulbasaur", "Ivysaur", "Venusaur", "Charmander", "Charmeleon", "Charizard", "Squirtle", "Wartortle",
            "Blastoise", "Caterpie", "Metapod", "Butterfree", "Weedle", "Pidgey", "Pidgeotto", "Pidgeot", "Rattata",
            "Raticate", "Spearow", "Fearow", "Ekans", "Arbok", "Pikachu", "Nidoran", "Nidorina", "Nidoqueen",
            "Jigglypuff", "Wigglytuff", "Zubat", "Golbat", "Oddish", "Psyduck", "Mankey", "Poliwag", "Poliwhirl",
            "Poliwrath", "Abra", "Geodude", "Graveler", "Ponyta", "Onix", "Paras", "Snorlax", "Articuno", "Zapdos",
            "Moltres", "Mew", "Freddy", "Foxy"
        };
        /// <summary>
        /// A name in this list makes its pick button call RoomManager.PaySelection rather than
        /// ChangePKM.
        /// </summary>
        static readonly string[] Legendaries = { "Articuno", "Zapdos", "Moltres", "Mew" };
        /// <summary>
        /// Membership here sets Observer.Flyer on the creature's prefab.
        /// </summary>
        static readonly string[] Flyers = { "Butterfree", "Pidgey", "Pidgeotto", "Pidgeot", "Spearow", "Fearow", "Zubat", "Golbat", "Charizard", "Articuno", "Zapdos", "Moltres", "Mew" };
        /// <summary>Those with a second taunt in NetworkPlayer.PokemonNoise.</summary>
        static readonly string[] TwoTaunts = { "Charizard", "Charmeleon", "Blastoise", "Zapdos", "Moltres" };

        /// <summary>The online lobby worlds: RoomManager with its PhotonView (a scene view) and spawn spots, the standby
        /// camera, the UI with its screens and buttons, the "HoldOn" object, the fall-out trigger, and the
        /// networked prefabs (the creatures, "ChatText", "Thunder", "FireBlast").</summary>
        [Scene("World1", "World2")]
        static void World()
        {
            Persistent();
            GameObject room = Build.Obj("RoomManager", null, typeof(PhotonView), typeof(RoomManager));
            // The scene's PhotonView gets the fixed viewID 1.
            room.GetComponent<PhotonView>().viewID = 1;
            var rm = room.GetComponent<RoomManager>();
            rm.spawnSpots = new[] { Build.Obj("SpawnSpot1").transform, Build.Obj("SpawnSpot2").transform };
            // Only SpawnSpot2 is moved, 5 units along x, so the two spots are at different places.
            rm.spawnSpots[1].position = new Vector3(5, 0, 0);
            rm.standbyCam = Build.Obj("StandbyCam", null, typeof(Camera));
            rm.standbyCam.tag = "MainCamera";

            GameObject canvas = Build.Obj("UI", null, typeof(UI));
            var ui = canvas.GetComponent<UI>();
            ui.blk = Build.Add<Image>("Black", canvas);
            ui.loadtxt = Build.Add<Text>("LoadText", canvas);
            // The loading text starts hidden.
            ui.loadtxt.gameObject.SetActive(false);
            ui.RegScreen = Build.Obj("RegScreen", canvas);
            ui.Chat = Build.Obj("Chat", canvas).transform;
            // The chat input field calls UI.CC and is kept in chatTxt.
            ui.chatTxt = Build.Wire(Build.Add<InputField>("ChatInput", canvas), ui, "CC");
            Build.Wire(Bttn("LeaveBttn", ui.RegScreen), rm, "Leave");
            ui.JoystickCanv = Build.Obj("JoystickCanv", canvas);
            ui.RunBttn = Bttn("RunBttn", ui.JoystickCanv);
            ui.JumpBttn = Bttn("JumpBttn", ui.JoystickCanv);
            ui.ElevateBttn = Bttn("ElevateBttn", ui.JoystickCanv);
            // ElevateBttn gets an EventTrigger whose PointerDown entry calls UI.Held and whose
            // PointerUp entry calls UI.NotHeld, so the button reports press and release rather
            // than a single click.
            var hold = ui.ElevateBttn.gameObject.AddComponent<EventTrigger>();
            foreach (var (type, call) in new[] { (EventTriggerType.PointerDown, "Held"), (EventTriggerType.PointerUp, "NotHeld") })
            {
                var entry = new EventTrigger.Entry { eventID = type };
                entry.callback.PersistentCalls.Add((ui, call, null));
                hold.triggers.Add(entry);
            }
            ui.FirstPersonBttn = Bttn("FirstPersonBttn", ui.JoystickCanv);
            ui.OneBttn = Bttn("OneBttn", ui.JoystickCanv);
            ui.TwoButtn = Bttn("TwoButtn", ui.JoystickCanv);
            ui.ThreeButtn = Bttn("ThreeButtn", ui.JoystickCanv);
            ui.FourBttn = Bttn("FourBttn", ui.JoystickCanv);
            // Only OneBttn stays visible among the numbered buttons, and the whole JoystickCanv
            // starts inactive too.
            foreach (Button b in new[] { ui.TwoButtn, ui.ThreeButtn, ui.FourBttn }) b.gameObject.SetActive(false);
            ui.JoystickCanv.SetActive(false);

            ui.MenuScreen = Build.Obj("MenuScreen", canvas);
            ui.MenuPanel = Build.Obj("MenuPanel", ui.MenuScreen);
            ui.CurBttn = Build.Wire(Bttn("CurBttn", ui.MenuPanel), ui, "T");
            ui.PlayBttn = Build.Wire(Bttn("PlayBttn", ui.MenuPanel), rm, "Play");
            ui.CurrentPKMTxt = Build.Add<Text>("CurrentPKMTxt", ui.MenuPanel);
            // The starting label shown before any creature is chosen.
            ui.CurrentPKMTxt.text = "Current Pixel Monster";
            ui.chooseScreen = Build.Obj("ChooseScreen", ui.MenuScreen);
            ui.one = Build.Obj("One", ui.chooseScreen);
            ui.two = Build.Obj("Two", ui.chooseScreen);
            ui.three = Build.Obj("Three", ui.chooseScreen);
            // The pages' arrows and a button per creature on the first page; a legendary is picked through PaySelection.
            foreach (string dir in new[] { "L", "R" }) Build.Wire(Bttn("Arrow" + dir, ui.chooseScreen), ui, "SwitchScreen", dir);
            // Every creature except Freddy and Foxy gets a "Pick" button, all on page One. For
            // example, Mew is in Legendaries, so PickMew calls PaySelection("Mew"), while
            // PickPikachu calls ChangePKM("Pikachu").
            foreach (string name in OnlineCreatures.Except(new[] { "Freddy", "Foxy" }))
                Build.Wire(Bttn("Pick" + name, ui.one), rm, System.Array.IndexOf(Legendaries, name) >= 0 ? "PaySelection" : "ChangePKM", name);
            // Pages Two and Three, the chooser and the menu screen all start inactive, and the
            // arrows pass "L" or "R" to SwitchScreen.
            ui.two.SetActive(false);
            ui.three.SetActive(false);
            ui.chooseScreen.SetActive(false);
            ui.MenuScreen.SetActive(false);

            ui.BuyPrompt = Build.Obj("BuyPrompt", canvas);
            ui.BuyPromptIMG = Build.Add<Image>("BuyPromptIMG", ui.BuyPrompt);
            // The buy prompt's two buttons call RoomManager.PayWithDiamonds and PayWithMoney, and
            // the prompt starts hidden.
            ui.BuyPromptDiamonds = Build.Wire(Bttn("BuyPromptDiamonds", ui.BuyPrompt), rm, "PayWithDiamonds");
            ui.BuyPromptMoney = Build.Wire(Bttn("BuyPromptMoney", ui.BuyPrompt), rm, "PayWithMoney");
            ui.BuyPrompt.SetActive(false);
            Build.Fill(canvas);

            Build.Obj("HoldOn");
            // The collider is a trigger, so things pass through it and OnlineDeadTrigger is told
            // when they enter, rather than the box blocking them.
            Build.Obj("DeadZone", null, typeof(BoxCollider), typeof(OnlineDeadTrigger)).GetComponent<BoxCollider>().isTrigger = true;

            Build.Prefab("ChatText", typeof(Text));
            foreach (string name in new[] { "Thunder", "FireBlast" })
                Build.Prefab(name, typeof(PhotonView), typeof(StrictObserver), typeof(DestroyOnline)).GetComponent<DestroyOnline>().secs = 2;
            // This loop covers the full list, so Freddy and Foxy get prefabs even though they have
            // no pick buttons.
            foreach (string name in OnlineCreatures) Creature(name);
        }

        /// <summary>
        /// An image button under the given parent. It is the same shape as Btn in the story scenes.
        /// </summary>
        static Button Bttn(string name, GameObject parent) => Build.Obj(name, parent, typeof(Image), typeof(Button)).GetComponent<Button>();

        /// <summary>A creature as RoomManager.Play spawns it: tagged "Player", its NetworkPlayer and Controller off
        /// until the owner turns them on, its two cameras (the first with the RotateCamera orbiting the creature) and
        /// a body; Zapdos carries the spot its thunder starts from.</summary>
        static void Creature(string name)
        {
            // The prefab takes the creature's name, which is the name it is spawned by.
            GameObject p = Build.Prefab(name, typeof(PhotonView), typeof(BoxCollider), typeof(AudioSource), typeof(Animator),
                typeof(Observer), typeof(NetworkPlayer), typeof(Controller));
            p.tag = "Player";
            var anim = p.GetComponent<Animator>();
            GameObject cam = Build.Obj("Cam", p, typeof(Camera), typeof(RotateCamera));
            GameObject cam2 = Build.Obj("Cam2", p, typeof(Camera));
            // Both cameras are tagged MainCamera and both start inactive.
            cam.tag = cam2.tag = "MainCamera";
            // The orbit camera starts 2 units up and 4 behind the creature.
            cam.transform.localPosition = new Vector3(0, 2, -4);
            cam.SetActive(false);
            cam2.SetActive(false);
            var rc = cam.GetComponent<RotateCamera>();
            rc.OriginTransform = p.transform;
            rc.enabled = false;
            // Only Zapdos gets a "Zapdos" child, and under it the "Thunderspot".
            if (name == "Zapdos") Build.Obj("Thunderspot", Build.Obj("Zapdos", p));

            var obs = p.GetComponent<Observer>();
            obs.anim = anim;
            // For example, Pidgey is in Flyers and gets true, while Pikachu gets false.
            obs.Flyer = System.Array.IndexOf(Flyers, name) >= 0;
            var np = p.GetComponent<NetworkPlayer>();
            np.cam = cam;
            np.cam2 = cam2;
            np.body = Build.Obj("Body", p, typeof(MeshRenderer)).transform;
            // Creatures in TwoTaunts get Taunts.Two and all the others get Taunts.One.
            np.quantities = System.Array.IndexOf(TwoTaunts, name) >= 0 ? NetworkPlayer.Taunts.Two : NetworkPlayer.Taunts.One;
            // NetworkPlayer's rc field is non-public, so it is set by reflection. If that field is
            // renamed, GetField returns null and the SetValue call throws.
            typeof(NetworkPlayer).GetField("rc", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(np, rc);
            // NetworkPlayer and Controller stay disabled on the prefab.
            np.enabled = false;
            var c = p.GetComponent<Controller>();
            c.anim = anim;
            // Ground speed is 0.11, flying speed 0.3 and elevation speed 5.
            c.normSpeed = 0.11f;
            c.flySpeed = 0.3f;
            c.elevateSpeed = 5;
            c.enabled = false;
        }
    }
}
