/*
 * Runs the online scenes with one or two game sessions in one process. A second session made by
 * Peer joins the same lobby and, for the same world, the same room. Room state is read through
 * PhotonNetwork inside each session with In. ToWorld repeats the menu's path into a world, so each
 * test starts in a joined room. Buttons a panel hides are refused with InvalidOperationException,
 * and objects that are gone make Find throw ArgumentException. Messages from one player show up in
 * the other's scene after a Wait.
 */
using System;
using System.Linq;
using Example;
using SIS;
using UnityEngine;
using Xunit;

/// <summary>The online jobs (O1-O6) from the start, two game instances in one room where a job needs a second
/// player, and the rules they rest on.</summary>
public class OnlineTests : IDisposable
{
    /// <summary>
    /// g is the first player. g2 is set only by Second, so it is used only in tests that call
    /// Second.
    /// </summary>
    readonly Session g = TestGame.New();
    Session g2;

    public void Dispose() => g.Dispose();

    /// <summary>The second player's game, in the same process.</summary>
    Session Second() => g2 = g.Peer(2);

    /// <summary>Runs every player's game side by side.</summary>
    void Wait(float seconds) => g.Wait(seconds);

    /// <summary>From the menu into the world, as the menu's Peace button does.</summary>
    void ToWorld(Session s, int world = 1)
    {
        s.Load("Menu");
        s.Click("Menu", "Peace", world.ToString());
        // 0.3 seconds covers the lobby connection and the room join: O1 shows the lobby status at
        // 0.1 seconds and the room menu by 0.3.
        Wait(0.3f);
    }

    static UI Ui(Session s) => s.Get<UI>("UI");

    [Fact]
    public void O1_LobbyConnectsShowsItsStatusThenCreatesOrJoinsARoom()
    {
        g.Load("Menu");
        g.Click("Menu", "Peace", "1");
        Wait(0.1f);
        Assert.Equal("World1", g.Engine.SceneName);
        Assert.Contains("LoadText: JoinedLobby", g.Run("screen"));
        // While connecting, the HoldOn cover and the lobby status show. By 0.3 seconds the menu
        // screen has replaced them, Bulbasaur is saved as the default Current, and the first
        // player in the room is master client.
        Assert.True(g.Find("HoldOn").activeInHierarchy);
        Wait(0.2f);
        Assert.False(Ui(g).loadtxt.gameObject.activeInHierarchy);
        Assert.True(Ui(g).MenuScreen.activeSelf);
        Assert.False(Ui(g).RegScreen.activeSelf);
        Assert.Equal("bulbasaur", Ui(g).CurBttn.image.sprite.name);
        Assert.Equal("Bulbasaur", g.Pref("Current"));
        Assert.Throws<ArgumentException>(() => g.Find("HoldOn"));
        Assert.True(g.In(() => PhotonNetwork.isMasterClient));

        // The second session joins the same room without becoming master, so the room counts 2.
        ToWorld(Second());
        Assert.True(g2.In(() => PhotonNetwork.inRoom));
        Assert.False(g2.In(() => PhotonNetwork.isMasterClient));
        Assert.Equal(2, g.In(() => PhotonNetwork.room.playerCount));
    }

    [Fact]
    public void O1_EachWorldKeepsItsOwnRooms()
    {
        // A different world number gives a different room: the second player is master of its own
        // room, and the first room still counts 1.
        ToWorld(g, 1);
        ToWorld(Second(), 2);
        Assert.Equal("World2", g2.Engine.SceneName);
        Assert.True(g2.In(() => PhotonNetwork.isMasterClient));
        Assert.Equal(1, g.In(() => PhotonNetwork.room.playerCount));
    }

    [Fact]
    public void O2_PickACreatureOnTheChooseScreenAndSpawnIt()
    {
        ToWorld(g);
        UI ui = Ui(g);
        // T opens the choose screen. Three R presses land on page three and one L goes back to
        // page two. Charmander is refused on page two and accepted after one more L.
        g.Click("UI", "T");
        Assert.True(ui.chooseScreen.activeSelf);
        Assert.False(ui.MenuPanel.activeSelf);
        g.Click("UI", "SwitchScreen", "R");
        g.Click("UI", "SwitchScreen", "R");
        g.Click("UI", "SwitchScreen", "R");
        Assert.True(ui.three.activeSelf && !ui.two.activeSelf && !ui.one.activeSelf);
        g.Click("UI", "SwitchScreen", "L");
        Assert.True(ui.two.activeSelf && !ui.three.activeSelf);
        Assert.Throws<InvalidOperationException>(() => g.Click("RoomManager", "ChangePKM", "Charmander"));
        g.Click("UI", "SwitchScreen", "L");

        // Choosing saves Current, returns to the menu panel and swaps the button sprite.
        g.Click("RoomManager", "ChangePKM", "Charmander");
        Assert.Equal("Charmander", g.Pref("Current"));
        Assert.True(ui.MenuPanel.activeSelf);
        Assert.Equal("charmander", ui.CurBttn.image.sprite.name);

        // Play spawns the saved creature as this player's own networked object. Its NetworkPlayer
        // and Controller run, its camera replaces StandbyCam and the joystick screen shows.
        g.Click("RoomManager", "Play");
        g.Wait(0.1f);
        GameObject mon = g.Find("Charmander");
        Assert.True(mon.GetComponent<NetworkPlayer>().enabled && mon.GetComponent<Controller>().enabled);
        Assert.True(g.In(() => mon.GetComponent<PhotonView>().isMine));
        Assert.True(mon.GetComponent<NetworkPlayer>().cam.activeSelf);
        Assert.False(g.Find("StandbyCam").activeSelf);
        Assert.True(ui.JoystickCanv.activeSelf && ui.RegScreen.activeSelf && !ui.MenuScreen.activeSelf);
        Assert.DoesNotContain(g.Engine.Log, l => l.StartsWith("Exception") || l.StartsWith("Error"));
    }

    [Fact]
    public void O2_LegendaryNotOwnedOpensItsBuyPromptAndTooFewDiamondsBuyNothing()
    {
        ToWorld(g);
        // 229 diamonds is one short of 230, so the prompt's diamond button stays off and
        // PayWithDiamonds is refused. PayWithMoney closes the prompt, and with it closed even 230
        // diamonds can't pay. Nothing is bought and Current stays Bulbasaur.
        g.Engine.Within(() => DBManager.IncreaseFunds("Diamonds", 229));
        UI ui = Ui(g);
        g.Click("UI", "T");
        g.Click("RoomManager", "PaySelection", "Zapdos");
        Assert.True(ui.BuyPrompt.activeSelf);
        Assert.Equal("zapdos", ui.BuyPromptIMG.sprite.name);
        Assert.False(ui.BuyPromptDiamonds.interactable);
        Assert.Throws<InvalidOperationException>(() => g.Click("RoomManager", "PayWithDiamonds"));
        g.Click("RoomManager", "PayWithMoney");
        Assert.False(ui.BuyPrompt.activeSelf);
        g.Engine.Within(() => DBManager.IncreaseFunds("Diamonds", 1));
        Assert.Throws<InvalidOperationException>(() => g.Click("RoomManager", "PayWithDiamonds"));
        g.Engine.Within(() =>
        {
            Assert.Equal(230, DBManager.GetFunds("Diamonds"));
            Assert.False(DBManager.isPurchased("zapdos_") || DBManager.isPurchased("z"));
        });
        Assert.Equal("Bulbasaur", g.Pref("Current"));
    }

    [Fact]
    public void O2_TwoHundredThirtyDiamondsUnlockALegendary()
    {
        ToWorld(g);
        // With 230 diamonds the purchase empties the balance. Picking Moltres again then selects
        // it without a prompt.
        g.Engine.Within(() => DBManager.IncreaseFunds("Diamonds", 230));
        g.Click("UI", "T");
        g.Click("RoomManager", "PaySelection", "Moltres");
        Assert.True(Ui(g).BuyPromptDiamonds.interactable);
        g.Click("RoomManager", "PayWithDiamonds");
        Assert.Equal(0, g.In(() => DBManager.GetFunds("Diamonds")));
        g.Click("RoomManager", "PaySelection", "Moltres");
        Assert.Equal("Moltres", g.Pref("Current"));
        Assert.False(Ui(g).BuyPrompt.activeSelf);
    }

    [Fact]
    public void O2_TheDailyRewardsMewIsPlayableOnline()
    {
        g.Load("Menu");
        // Claiming day 20 in the menu makes Mew selectable in the world.
        g.Engine.Within(() => g.Get<MenuManager>("Menu").OnClaimPrizeDailyRewards(20));
        ToWorld(g);
        g.Click("UI", "T");
        g.Click("RoomManager", "PaySelection", "Mew");
        Assert.Equal("Mew", g.Pref("Current"));
    }

    [Fact]
    public void Exploit_TypedSavesPickNoLegendaryAndPlayRunsOnlyFromTheShownMenu()
    {
        g.Load("Menu");
        // Setting Current by typing is refused in the menu. Play runs once from the shown room
        // menu and is refused a second time, so the single spawned creature is the default
        // Bulbasaur.
        Assert.Throws<ArgumentException>(() => g.Run("set Current Mew"));
        g.Click("Menu", "Peace", "1");
        Wait(0.3f);
        g.Click("RoomManager", "Play");
        Assert.Throws<InvalidOperationException>(() => g.Click("RoomManager", "Play"));
        Assert.Equal("Bulbasaur", g.Pref("Current"));
        Assert.Equal("Bulbasaur", g.In(() => UnityEngine.Object.FindObjectOfType<Controller>().name));
    }

    [Fact]
    public void O3_TauntsCameraAndMovementReachTheOtherPlayer()
    {
        ToWorld(g);
        // Marking zapdos_ owned lets Zapdos be picked and spawned. The second player sees the copy
        // as Zapdos(Clone).
        g.Engine.Within(() => DBManager.SetToPurchased("zapdos_"));
        g.Click("UI", "T");
        g.Click("RoomManager", "PaySelection", "Zapdos");
        g.Click("RoomManager", "Play");
        ToWorld(Second());
        g2.Click("RoomManager", "Play");
        Wait(0.1f);
        GameObject mine = g.Find("Zapdos"), copy = g2.Find("Zapdos(Clone)");
        Assert.True(g.Find("TwoButtn").activeSelf);

        // Each taunt sets its animator trigger and plays thunder on both the owner and the copy.
        // The Thunder clone shows on the second player's side and is gone 2.1 seconds later.
        g.Press("OneBttn");
        g.Press("TwoButtn");
        Wait(0.1f);
        foreach (GameObject z in new[] { mine, copy })
        {
            Assert.Equal(new[] { "One", "Two" }, z.GetComponent<Animator>().Triggers);
            Assert.Equal(new[] { "thunder", "thunder" }, z.GetComponent<AudioSource>().Played);
        }
        Assert.True(g2.Find("Thunder(Clone)").activeSelf);
        Wait(2.1f);
        Assert.Throws<ArgumentException>(() => g2.Find("Thunder(Clone)"));

        NetworkPlayer np = mine.GetComponent<NetworkPlayer>();
        // First-person view turns on cam2 and disables the follow camera; a second press switches
        // back.
        g.Press("FirstPersonBttn");
        Assert.True(np.cam2.activeSelf);
        Assert.False(np.cam.GetComponent<Camera>().enabled);
        g.Press("FirstPersonBttn");
        Assert.False(np.cam2.activeSelf);

        // One second of forward input moves the owner past z = 2.5. The copy, following over the
        // network, passes z = 1.5 with Walk set. A Mouse X axis input then turns the camera so its
        // offset from the player changes.
        g.Engine.SetAxis("MovementY", 1);
        Wait(1);
        Assert.True(mine.transform.position.z > 2.5f);
        Assert.True(copy.transform.position.z > 1.5f);
        Assert.True(copy.GetComponent<Animator>().GetBool("Walk"));
        Vector3 behind = np.cam.transform.position - mine.transform.position;
        g.Run("axis Mouse X 1");
        Wait(0.5f);
        Assert.NotEqual(behind, np.cam.transform.position - mine.transform.position);

        // Elevate can be held only after a jump. While held it sets upward velocity to 5, and
        // release clears held.
        Assert.Throws<InvalidOperationException>(() => g.Run("hold ElevateBttn"));
        g.Press("JumpBttn");
        g.Run("hold ElevateBttn");
        Wait(0.1f);
        Assert.Equal(5, mine.GetComponent<Rigidbody>().velocity.y);
        g.Run("release ElevateBttn");
        Assert.False(Ui(g).held);
        Assert.DoesNotContain(g.Engine.Log.Concat(g2.Engine.Log), l => l.StartsWith("Exception") || l.StartsWith("Error"));
    }

    [Fact]
    public void O4_ChatLineReachesEveryoneInTheRoom()
    {
        g.Load("Menu");
        // The name set in the menu prefixes the chat line. Sending clears the input, and both
        // players get Ash:hi there parented under their own UI's Chat.
        g.Click("Menu", "OnEdit2", "Ash");
        ToWorld(g);
        ToWorld(Second());
        Ui(g).chatTxt.text = "hi there";
        g.Click("UI", "CC", "hi there");
        Assert.Equal("", Ui(g).chatTxt.text);
        Wait(0.1f);
        foreach (Session s in new[] { g, g2 })
        {
            Assert.Contains("ChatText(Clone): Ash:hi there", s.Run("screen"));
            Assert.Equal(Ui(s).Chat, s.Find("ChatText(Clone)").transform.parent);
        }
    }

    [Fact]
    public void O5_LeavingOrFallingOutLeadsBackToTheMenu()
    {
        ToWorld(g);
        ToWorld(Second());
        g2.Click("RoomManager", "Play");
        g.Click("RoomManager", "Play");
        Wait(0.1f);
        Assert.True(g2.Find("Bulbasaur(Clone)").activeSelf);
        // Leave disconnects and returns to the menu, and the second player's copy is removed
        // within 0.2 seconds.
        g.Click("RoomManager", "Leave");
        Wait(0.2f);
        Assert.Equal("Menu", g.Engine.SceneName);
        Assert.False(g.In(() => PhotonNetwork.connected));
        Assert.Throws<ArgumentException>(() => g2.Find("Bulbasaur(Clone)"));

        g.Click("Menu", "Peace", "1");
        Wait(0.3f);
        g.Click("RoomManager", "Play");
        Wait(0.1f);
        // When a copy enters DeadZone on the other player's side, nothing happens. When the
        // owner's creature enters it, that player goes back to the menu and the second player is
        // left alone in the room with its own Bulbasaur still active.
        g2.Engine.TriggerEnter(g2.Find("DeadZone"), g2.Find("Bulbasaur(Clone)"));
        Wait(0.2f);
        Assert.NotEqual("Menu", g2.Engine.SceneName);
        g.Enter("DeadZone");
        Wait(0.2f);
        Assert.Equal("Menu", g.Engine.SceneName);
        Assert.Throws<ArgumentException>(() => g2.Find("Bulbasaur(Clone)"));
        Assert.True(g2.Find("Bulbasaur").activeSelf);
        Assert.Equal(1, g2.In(() => PhotonNetwork.room.playerCount));
        Assert.DoesNotContain(g.Engine.Log.Concat(g2.Engine.Log), l => l.StartsWith("Exception") || l.StartsWith("Error"));
    }

    [Fact]
    public void O6_CoopWavesThrowsAndCatches()
    {
        // The first player in Real is master, moves its own player and sees an orange monster.
        g.Load("Real");
        Wait(0.2f);
        Assert.True(g.In(() => PhotonNetwork.isMasterClient));
        Assert.True(g.Find("Real(Clone)").GetComponent<MoveReal>().enabled);
        Assert.True(g.Find("OrangeMonster(Clone)").activeSelf);

        // A second player sees the waiting text, and the blue monster appears only after 10
        // seconds.
        Second().Load("Real");
        Wait(0.2f);
        Assert.Contains("Players: Need more players : 2", g2.Run("screen"));
        Assert.True(g2.Find("OrangeMonster(Clone)").activeSelf);
        Assert.Throws<ArgumentException>(() => g2.Find("BlueMonster(Clone)"));
        Wait(10);
        Assert.True(g2.Find("BlueMonster(Clone)").activeSelf);

        // A throw uses one ball, leaving 9. The ball hitting the orange monster counts one catch
        // for the thrower only, removes the monster on that side and plays catch.
        g2.Press("ThrowBttn");
        Wait(0.1f);
        Assert.Contains("ballMnt: Balls : 9", g2.Run("screen"));
        g2.Collide("Ball(Clone)", "OrangeMonster(Clone)");
        Wait(0.1f);
        Assert.Contains("PxMount: Pixel Monsters : 1", g2.Run("screen"));
        Assert.Contains("PxMount: Pixel Monsters : 0", g.Run("screen"));
        Assert.Throws<ArgumentException>(() => g2.Find("OrangeMonster(Clone)"));
        Assert.Equal(new[] { "catch" }, g2.Get<AudioSource>("RealMultiplayer").Played);
    }

    [Fact]
    public void O6_OfflineTwinBuysBallsWithGoldOrDiamondsThrowsAndCatches()
    {
        g.Load("Test");
        g.Wait(0.1f);
        Assert.True(Vector3.Distance(new Vector3(20, 2, 635), g.Find("OrangeMonster(Clone)").transform.position) < 1);
        // With 200 gold and 49 diamonds, buying options 1 and 2 and making one throw leave 59
        // balls, 0 gold and 49 diamonds.
        g.Engine.Within(() => { DBManager.IncreaseFunds("Gold", 200); DBManager.IncreaseFunds("Diamonds", 49); });
        g.Click("TestPlayer", "Buy", "1");
        g.Click("TestPlayer", "Buy", "2");
        g.Click("TestPlayer", "Throw");
        g.Wait(0.1f);
        Assert.Contains("PX: Balls: 59", g.Run("screen"));
        Assert.Contains("Gold: 0", g.Run("screen"));
        Assert.Contains("Diamonds: 49", g.Run("screen"));
        g.Collide("Ball(Clone)", "OrangeMonster(Clone)");
        // The catch is counted 10 seconds after the hit; it plays catch and removes L.
        g.Wait(10);
        Assert.Contains("PM: Pixel Monsters : 1", g.Run("screen"));
        Assert.Equal(new[] { "catch" }, g.Get<AudioSource>("TestPlayer").Played);
        Assert.Throws<ArgumentException>(() => g.Find("L"));
    }

    [Fact]
    public void ThrowWithNoBallsThrowsNothing()
    {
        g.Load("Real");
        Wait(0.2f);
        // A throw creates no ball with PX at 0 in Real, nor with balls at 0 in Test.
        g.Engine.Within(() => PlayerPrefs.SetInt("PX", 0));
        g.Press("ThrowBttn");
        Assert.Throws<ArgumentException>(() => g.Find("Ball(Clone)"));

        g.Load("Test");
        g.Wait(0.1f);
        g.Get<TestPlayer>("TestPlayer").balls = 0;
        g.Click("TestPlayer", "Throw");
        Assert.Throws<ArgumentException>(() => g.Find("Ball(Clone)"));
    }
}
