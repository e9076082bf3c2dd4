using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>The co-op catching scene. No code loads it or checks its name, so it is named after the room version
        /// and the player prefab that RealMultiplayer uses: "Real". RealMultiplayer with its PhotonView (a scene view),
        /// its texts, chat, throw button and sound; the "Real" player prefab (RotateCamera, MoveReal, StrictObserver,
        /// its camera off until spawned as one's own) and the monster and "ChatText" prefabs.</summary>
        [Scene("Real")]
        static void Real()
        {
            Persistent();
            GameObject rmObj = Build.Obj("RealMultiplayer", null, typeof(PhotonView), typeof(AudioSource), typeof(RealMultiplayer));
            rmObj.GetComponent<PhotonView>().viewID = 1;
            var rm = rmObj.GetComponent<RealMultiplayer>();
            rm.Status = Build.Add<Text>("Status", rmObj);
            rm.Players = Build.Add<Text>("Players", rmObj);
            rm.D = Build.Add<Text>("Diamonds", rmObj);
            rm.G = Build.Add<Text>("Gold", rmObj);
            rm.PxMount = Build.Add<Text>("PxMount", rmObj);
            rm.ballMnt = Build.Add<Text>("ballMnt", rmObj);
            rm.Chat = Build.Obj("Chat", rmObj).transform;
            rm.ThrowBttn = Bttn("ThrowBttn", rmObj);
            rm.sfx = rmObj.GetComponent<AudioSource>();

            Build.Prefab("ChatText", typeof(Text));
            GameObject ball = CatchPrefabs();
            GameObject real = Build.Prefab("Real", typeof(PhotonView), typeof(Rigidbody), typeof(BoxCollider), typeof(StrictObserver),
                typeof(RotateCamera), typeof(MoveReal));
            real.tag = "Player";
            GameObject cam = Build.Obj("Cam", real, typeof(Camera));
            cam.tag = "MainCamera";
            cam.SetActive(false);
            var rc = real.GetComponent<RotateCamera>();
            rc.OriginTransform = cam.transform;
            rc.enabled = false;
            var move = real.GetComponent<MoveReal>();
            move.Ball = ball;
            move.ThrowSpot = Build.Obj("ThrowSpot", real).transform;
            move.ThrowSpot.localPosition = new Vector3(0, 1, 1);
            move.enabled = false;
        }

        /// <summary>The offline twin of the co-op scene, named after its player script: TestPlayer (tagged "Player",
        /// its texts, ball, throw spot and sound), the "L" and "L2" objects it removes after 10 s, "Kounter", and the
        /// monster prefabs.</summary>
        [Scene("Test")]
        static void Test()
        {
            Persistent();
            GameObject p = Build.Obj("TestPlayer", null, typeof(BoxCollider), typeof(AudioSource), typeof(TestPlayer));
            p.tag = "Player";
            var tp = p.GetComponent<TestPlayer>();
            GameObject hud = Build.Obj("HUD");
            tp.Gold = Build.Add<Text>("Gold", hud);
            tp.Diamonds = Build.Add<Text>("Diamonds", hud);
            tp.PM = Build.Add<Text>("PM", hud);
            tp.PX = Build.Add<Text>("PX", hud);
            tp.BattleText = Build.Add<Text>("BattleText", hud);
            tp.Load = Build.Obj("Load");
            tp.Load.SetActive(false);
            tp.Ball = CatchPrefabs();
            tp.ThrowSpot = Build.Obj("ThrowSpot", p).transform;
            tp.ThrowSpot.localPosition = new Vector3(0, 1, 1);
            tp.sfx = p.GetComponent<AudioSource>();
            foreach (string name in new[] { "L", "L2", "Kounter" }) Build.Obj(name);
            foreach (string call in new[] { "Run", "Throw", "Restore", "load", "PlayerJump" }) Build.Wire(Bttn(call, hud), tp, call);
            foreach (int i in new[] { 1, 2 }) Build.Wire(Bttn("Buy" + i, hud), tp, "Buy", i);
        }

        /// <summary>The three monsters (tagged "Monster", networked for the co-op waves, walking about) under Resources,
        /// and the ball that both players throw, with its Bawl.</summary>
        static GameObject CatchPrefabs()
        {
            foreach (string color in new[] { "Orange", "Blue", "Green" })
            {
                GameObject m = Build.Prefab(color + "Monster", typeof(PhotonView), typeof(BoxCollider), typeof(MonsterMove));
                m.tag = "Monster";
                m.GetComponent<MonsterMove>().speed = 2;
            }
            GameObject ball = Engine.Asset("Ball");
            ball.AddComponent<Rigidbody>();
            ball.AddComponent<SphereCollider>();
            ball.AddComponent<Bawl>().sound = new AudioClip { name = "catch" };
            return ball;
        }
    }
}
