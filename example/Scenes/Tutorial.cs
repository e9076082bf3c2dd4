using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>The professor's tutorial: Tut, the professor and the three starters beside him, each a collider
        /// that a click hits, the intro camera on them all and the pick camera closer to the starters.</summary>
        [Scene("Tutorial")]
        static void Tutorial()
        {
            Persistent();
            GameObject root = Build.Obj("Tut", null, typeof(Tut));
            var tut = root.GetComponent<Tut>();
            tut.cam = Cam("Camera", null, new Vector3(0, 1, -5));
            tut.cam2 = Cam("PickCamera", null, new Vector3(2, 1, -3));
            tut.cam2.SetActive(false);
            tut.OaksAnim = Solid("Oak", null, new Vector3(-2, 1, 0)).AddComponent<Animator>();
            Solid("Charmander", null, new Vector3(1, 1, 0));
            tut.SquirAnim = Solid("Squirtle", null, new Vector3(2, 1, 0)).AddComponent<Animator>();
            Solid("Bulbasaur", null, new Vector3(3, 1, 0));
            tut.txt = Build.Add<Text>("Text", root);
            tut.txt2 = Build.Add<Text>("PickText", root);
            tut.txt2.gameObject.SetActive(false);
            Build.Fill(root);
        }

        /// <summary>The starter tutorial: NewAnim on an object with its animator, the player (TutorialPlayer,
        /// RotateCamera, FirstPersonController, the main camera) off until the professor's lines end, the grass
        /// monster tagged "Pokemon" in view, the professor ("Oak" with its "Arrow"), the three balls named after the
        /// starters, the ball button that sends Continue2, the starters' info panels with their Choose buttons, and the
        /// trigger by the balls that sends Continue3.</summary>
        [Scene("New")]
        static void New()
        {
            Persistent();
            GameObject root = Build.Obj("NewAnim", null, typeof(Animator), typeof(NewAnim));
            root.GetComponent<Animator>().enabled = false;
            var na = root.GetComponent<NewAnim>();
            na.player = Build.Obj("Player", null, typeof(BoxCollider), typeof(TutorialPlayer), typeof(RotateCamera), typeof(FirstPersonController));
            na.player.tag = "Player";
            na.player.transform.position = new Vector3(0, 1, -4);
            Cam("Main Camera", na.player, Vector3.zero);
            na.player.SetActive(false);
            na.bellsprout = Solid("Bellsprout", null, new Vector3(0, 1, 0));
            na.bellsprout.tag = "Pokemon";
            Build.Obj("Spot", na.bellsprout);
            na.bellsprout.SetActive(false);
            na.player.GetComponent<RotateCamera>().OriginTransform = na.bellsprout.transform;
            na.oak = Build.Obj("Professor");
            Build.Obj("Arrow", Build.Obj("Oak", na.oak, typeof(Animator)));
            na.oak.SetActive(false);
            na.ball1 = Solid("Charmander", null, new Vector3(0, 1, 1));
            na.ball2 = Solid("Squirtle", null, new Vector3(-1.5f, 1, 1));
            na.ball3 = Solid("Bulbasaur", null, new Vector3(1.5f, 1, 1));
            foreach (GameObject ball in new[] { na.ball1, na.ball2, na.ball3 }) ball.SetActive(false);
            na.pixlballBttn = Off(Build.Wire(Build.Add<Button>("pixlballBttn"), root, "SendMessage", "Continue2").gameObject);
            foreach (var (field, starter) in new[] { ("uichar", "Charmander"), ("uisqui", "Squirtle"), ("uibul", "Bulbasaur") })
            {
                GameObject info = Off(Build.Obj(field));
                typeof(NewAnim).GetField(field).SetValue(na, info);
                Build.Wire(Build.Add<Button>("Choose", info), na.player.GetComponent<TutorialPlayer>(), "Choose", starter);
            }
            Message(Build.Obj("BallsTrigger"), root, "Continue3", true);
            Build.Fill(root);
            Build.Fill(na.player);
        }

        /// <summary>A camera tagged "MainCamera", looking along +z from that place.</summary>
        static GameObject Cam(string name, GameObject parent, Vector3 position)
        {
            GameObject go = Build.Obj(name, parent, typeof(Camera));
            go.tag = "MainCamera";
            go.transform.localPosition = position;
            return go;
        }

        /// <summary>An object with a collider, at that place.</summary>
        static GameObject Solid(string name, GameObject parent, Vector3 position)
        {
            GameObject go = Build.Obj(name, parent, typeof(BoxCollider));
            go.transform.localPosition = position;
            return go;
        }

        /// <summary>Makes the object a trigger that sends the message to the receiver when the player walks in
        /// (TriggerMessage).</summary>
        static TriggerMessage Message(GameObject at, GameObject receiver, string message, bool once)
        {
            var t = at.AddComponent<TriggerMessage>();
            t.GO = receiver;
            t.Message = message;
            t.destroy = once;
            t.GetComponent<BoxCollider>().isTrigger = true;
            return t;
        }
    }
}
