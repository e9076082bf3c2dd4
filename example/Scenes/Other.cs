using UnitySampleAssets.ImageEffects;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>The promo film: Movie1 on an object with its animator, the battle ("gb" with Onix, whose
        /// CurrentHealth flashes) and its health bar, the badge prefab (animator, its "Image" and text) and the
        /// badge slot under its animator.</summary>
        [Scene("Movie1")]
        static void Movie1()
        {
            Persistent();
            GameObject root = Build.Obj("Movie1", null, typeof(Animator), typeof(Movie1));
            var m = root.GetComponent<Movie1>();
            m.gb = Off(Build.Obj("gb"));
            m.OnixHealth = Build.Add<CurrentHealth>("Onix", m.gb);
            Build.Obj("Body", m.OnixHealth.gameObject);
            m.myhb = Off(Build.Obj("myhb"));
            m.bar = Build.Add<Barscript>("Bar", m.myhb);
            m.BadgeWinnerPref = Engine.Asset("BadgeWinner");
            m.BadgeWinnerPref.AddComponent<Animator>();
            Build.Add<Image>("Image", m.BadgeWinnerPref);
            Build.Add<Text>("Text", m.BadgeWinnerPref);
            m.Badge1 = Build.Add<Image>("Badge1", Build.Obj("Badges", null, typeof(Animator)));
            foreach (string t in new[] { "txt", "txt2", "bttleTxt" })
                typeof(Movie1).GetField(t).SetValue(m, Build.Add<Text>(t, root));
            m.end = Off(Build.Obj("end"));
            m.endTxt = Build.Add<Text>("endTxt", m.end).gameObject;
            m.endTxt2 = Build.Add<Text>("endTxt2", m.end).gameObject;
            Build.Fill(root);
            Build.Fill(m.gb);
        }

        /// <summary>The title screen's runner: ScreenOne and the figure it sends across, off until its turn.</summary>
        [Scene("ScreenOne")]
        static void ScreenOne()
        {
            Persistent();
            GameObject guy = Off(Build.Obj("Guy"));
            Build.Obj("ScreenOne", null, typeof(ScreenOne)).GetComponent<ScreenOne>().guyAnim = guy;
        }

        /// <summary>The spawn show: SpawnStart with five prefabs to bring in.</summary>
        [Scene("SpawnStart")]
        static void SpawnStart()
        {
            Persistent();
            var s = Build.Obj("SpawnStart", null, typeof(SpawnStart)).GetComponent<SpawnStart>();
            s.one = Engine.Asset("Spawn1");
            s.two = Engine.Asset("Spawn2");
            s.three = Engine.Asset("Spawn3");
            s.four = Engine.Asset("Spawn4");
            s.five = Engine.Asset("Spawn5");
        }

        /// <summary>The crafting scene: lol with its label and the cube prefab it crafts, and the main camera with
        /// its Bloom effect, off until premium is bought.</summary>
        [Scene("Map Generator")]
        static void MapGenerator()
        {
            Persistent();
            GameObject cam = Cam("Main Camera", null, new Vector3(0, 1, 0));
            cam.AddComponent<Bloom>().enabled = false;
            GameObject root = Build.Obj("lol", null, typeof(lol));
            var l = root.GetComponent<lol>();
            l.pxAmount = Build.Add<Text>("pxAmount", root);
            l.cube = Engine.Asset("Cube");
            l.cube.AddComponent<BoxCollider>();
            foreach (string call in new[] { "Throw", "craft", "Quit", "Gold", "Drape", "Premium" }) Build.Wire(Build.Add<Button>(call, root), l, call);
        }
    }
}
