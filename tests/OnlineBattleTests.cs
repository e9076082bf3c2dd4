/*
 * Drives two networked players through the trainer battle and its rules: a is built with
 * TestGame.New and b is a.Peer(2), and each has its own engine. The helpers work on one session or
 * both. Saves writes a player's party, EnterBattleScene unlocks and loads the battle scene, Battle
 * runs a request through to its acceptance, and Bars, Shown, Prop and Copies read each game's
 * state. Every test needs Saves for both players before the battle scene is loaded, because the
 * party is read from those saves. Agree compares the two screens crosswise, so a health bar that
 * one side alone updates fails the test.
 */
using System;
using Example;
using SIS;
using UnityEngine;
using Xunit;

/// <summary>The online trainer battle (O7) between two players, each a game of its own over the network stand-in,
/// and the rules it rests on. Player 1 (a) asks, player 2 (b) answers.</summary>
public class OnlineBattleTests : IDisposable
{
    readonly Session a = TestGame.New();
    readonly Session b;

    public OnlineBattleTests()
    {
        a.Load("Menu");
        // b exists only after a has loaded Menu, which is why it is assigned here and not in its
        // field initializer.
        b = a.Peer(2);
    }

    public void Dispose()
    {
        a.Dispose();
    }

    /// <summary>A player's saves: name, the party at level 5 and one potion.</summary>
    static void Saves(Session g, string name, params string[] party)
    {
        // The name goes in through the menu's OnEdit2 handler, and the chat and request tests then
        // show it on the other player's screen, such as "Ash:hi".
        g.Click("Menu", "OnEdit2", name);
        g.Engine.Within(() =>
        {
            // Slot numbers start at 1, so party[0] becomes Slot1. Each species also gets a "Level"
            // pref of 5, which sets the stats every damage figure in these tests depends on.
            for (int i = 0; i < party.Length; i++)
            {
                ZPlayerPrefs.SetString("Slot" + (i + 1), party[i]);
                ZPlayerPrefs.SetInt(party[i] + "Level", 5);
            }
            // Exactly one potion is stored, so a second potion use has nothing to spend and the
            // tests can check for a count of 0 afterwards.
            DBManager.SetPlayerData("potion", new SimpleJSON.JSONData(1));
        });
    }

    void EnterBattleScene()
    {
        // Both games must own the battle purchase before either one loads Multicraft. The O7 test
        // does the same unlock but reaches the scene through CheckBattleBought.
        foreach (Session g in new[] { a, b }) g.Engine.Within(() => DBManager.SetToPurchased("battle"));
        a.Load("Multicraft");
        b.Load("Multicraft");
        // Half a second lets both scenes start before any test clicks in them.
        a.Wait(0.5f);
    }

    /// <summary>a asks, b accepts, both are sent into the battle.</summary>
    void Battle()
    {
        // The click is made on a's BattleUI, and b's screen then shows the request panel with the
        // accept and deny buttons.
        a.Click("BattleUI", "xXX");
        a.Wait(0.2f);
        b.Press("AcceptButton");
        // Six seconds covers the acceptance, the scene switch and the battle setup on both sides
        // before the first assertion.
        a.Wait(6);
    }

    /// <summary>A creature hurt before the battle: its saved health, which the answering player (b) reads and sends
    /// when asked.</summary>
    static void Hurt(Session g, string creature, float health) => g.Engine.Within(() => ZPlayerPrefs.SetFloat(creature + "Health", health));
    /// <summary>How many objects of that name and script the player's game holds.</summary>
    static int Copies<T>(Session g, string name) where T : Component
    {
        // n is captured by the closure that runs inside the engine and is read once Within has
        // returned.
        int n = 0;
        // Matching is done on the object's name, so the count tells you whether a second copy was
        // spawned, such as a repeated chat line or battle holder.
        g.Engine.Within(() => n = Array.FindAll(UnityEngine.Object.FindObjectsOfType<T>(), c => c.name == name).Length);
        return n;
    }
    /// <summary>
    /// The slot is passed as text to the Fight handler, so Move(a, 2) asks for the second move of
    /// a's current creature.
    /// </summary>
    static void Move(Session g, int slot) => g.Click("BattlePanel", "Fight", slot.ToString());
    /// <summary>
    /// Stat_ holds both bars for one screen. CurrentVal is that player's own creature and
    /// CurrentVal_E is the opponent's creature.
    /// </summary>
    static Stat Bars(Session g) => g.Get<BattleMoveList>("BattleManager").Stat_;
    static bool Shown(Session g, string name) => g.Find(name).activeInHierarchy;
    /// <summary>
    /// These values come from the Photon player properties of that session, which are what the two
    /// games use to share battle state.
    /// </summary>
    static object Prop(Session g, string key) => g.In(() => PhotonNetwork.player.customProperties[key]);

    /// <summary>b acts, a answers with its first move when b's screen shows it.</summary>
    void Turn(Action bActs)
    {
        // b acts first. a waits 2 seconds before answering, and then 3 more seconds pass, giving 5
        // seconds per exchange in all.
        bActs();
        a.Wait(2);
        Move(a, 1);
        a.Wait(3);
    }

    /// <summary>Each screen shows its own creature's health as the other screen shows the enemy's.</summary>
    void Agree()
    {
        // The cross-check only holds after both sides have run the turn, so every call follows a
        // wait.
        Assert.Equal(Bars(a).CurrentVal, Bars(b).CurrentVal_E);
        Assert.Equal(Bars(b).CurrentVal, Bars(a).CurrentVal_E);
    }

    [Fact]
    public void O7_TwoPlayersAskFightWithMovesPotionAndSwitchTillOneTeamFaintsThenReturnAndHeal()
    {
        // The unlock comes first here because CheckBattleBought at 95 and 97 moves each player to
        // Multicraft only after it is set, as the scene check at 99 shows for b.
        foreach (Session g in new[] { a, b }) g.Engine.Within(() => DBManager.SetToPurchased("battle"));
        Saves(a, "Ash", "Charmander", "Squirtle");
        Saves(b, "Gary", "Rattata", "Bulbasaur");
        a.Click("Menu", "CheckBattleBought");
        a.Wait(1.5f);
        b.Click("Menu", "CheckBattleBought");
        a.Wait(1.5f);
        Assert.Equal("Multicraft", b.Engine.SceneName);
        a.Click("BattleUI", "CC", "hi");
        a.Wait(0.1f);
        // A chat line from a appears on b prefixed with a's saved name, and the count at 103 shows
        // it was spawned exactly once.
        Assert.Contains("ChatText(Clone): Ash:hi", b.Screen());
        Assert.Equal(1, Copies<UnityEngine.UI.Text>(b, "ChatText(Clone)"));
        // b's creatures start at health 8, so the first enemy bar on a's screen reads 8 at 117.
        // The saved health is what b sends when the battle starts.
        Hurt(b, "Rattata", 8);
        Hurt(b, "Bulbasaur", 8);
        Assert.True(Shown(a, "SendRequest"));

        a.Click("BattleUI", "xXX");
        a.Wait(0.2f);
        Assert.Contains("RequesterName: Ash wants to battle!", b.Screen());
        // A denial is shown on a as "Denied!". The 3-second wait at 114 clears it, as the denial
        // test shows, so the next request can be sent.
        b.Press("DenyButton");
        a.Wait(0.2f);
        Assert.Contains("WaitingTxt: Denied!", a.Screen());
        a.Wait(3);
        Battle();
        Assert.True(Shown(a, "BattlePanel") && Shown(b, "BattlePanel"));
        Assert.Equal(8, Bars(a).CurrentVal_E);
        Agree();

        Move(a, 1);
        Move(b, 1);
        a.Wait(5);
        Agree();
        // Charmander starts full at 18, so a value below 18 means b's move landed and a's screen
        // reflected it.
        Assert.True(Bars(a).CurrentVal < 18);

        // The bag must be opened and 0.6 seconds pass before Inc is usable; the HiddenOrOff test
        // shows Inc throws otherwise.
        a.Click("BattlePanel", "Bag", "1");
        a.Wait(0.6f);
        a.Click("BattlePanel", "Inc", "1");
        Move(b, 1);
        a.Wait(5);
        Agree();
        // Using the potion spends the only stored one, so the count drops from 1 to 0.
        a.Engine.Within(() => Assert.Equal(0, DBManager.GetPlayerData("potion").AsInt));

        Turn(() => Move(b, 1));
        // b's first creature, Rattata, started at 8 and faints here. b's screen therefore shows
        // the creature panel instead of the move buttons.
        Assert.True(Shown(b, "PokemonPanel"));
        // Choosing slot 2 spends b's turn, and a still answers with its move, so both screens must
        // agree after the switch.
        Turn(() => b.Click("BattlePanel", "ChangePokemon", "2"));
        Agree();
        Turn(() => Move(b, 1));
        // Bulbasaur from b's second slot is now current, so the next faint empties b's whole
        // party.
        Assert.Equal("Bulbasaur", b.Get<BattleExecuter>("BattleManager").p.currentPokemon);
        a.Wait(9);

        Assert.Contains("Wins: 1", a.Screen());
        // The winner's reward is one win and 15 gold. The loser gets one loss, and b's "Wins" pref
        // reads "(none)", which is what the tests get for a key that was never saved.
        Assert.Equal("1", a.Pref("Wins"));
        Assert.Equal(15, a.Funds("Gold"));
        Assert.Equal("1", b.Pref("Loss"));
        Assert.Equal("(none)", b.Pref("Wins"));
        foreach (Session g in new[] { a, b })
        {
            Assert.True(Shown(g, "RegularScreen"));
            Assert.False(Shown(g, "BattleScreen"));
            // Both players leave the battle state and no PokemonHolder is left behind, so a later
            // battle starts without a leftover holder.
            Assert.Equal(false, Prop(g, "Battling"));
            g.Engine.Within(() => Assert.Null(UnityEngine.Object.FindObjectOfType<PokemonHolder>()));
        }
        // Only the loser is marked Lost. At 159 that flag is cleared by entering HealthRestore,
        // which also refills the party to 18/18 and 19/19.
        Assert.Equal(true, Prop(b, "Lost"));

        b.Enter("HealthRestore");
        Assert.Contains("HText1: 18/18", b.Screen());
        Assert.Contains("HText2: 19/19", b.Screen());
        Assert.Equal(false, Prop(b, "Lost"));
    }

    [Fact]
    public void TurnOrder_AFullTieGoesToTheOneWhoAskedOnBothScreensInEveryBattle()
    {
        Saves(a, "Ash", "Pikachu");
        Saves(b, "Gary", "Pikachu");
        EnterBattleScene();
        for (int battle = 1; battle <= 2; battle++)
        {
            // Each round starts b's Pikachu at 3 again, since the earlier heal at 180 refilled it.
            Hurt(b, "Pikachu", 3);
            Battle();
            // A single battle holder on b in both rounds shows that the second battle does not
            // spawn a copy.
            Assert.Equal(1, Copies<PokemonHolder>(b, "_GRASSBATTLE"));
            // b clicks before a, yet a's move lands first: b's Pikachu is at 0 and a's own stays
            // 18, so b never hit. With both creatures equal, the player who asked wins the tie.
            Move(b, 1);
            Move(a, 1);
            a.Wait(1);
            Assert.Equal(0, Bars(a).CurrentVal_E);
            Assert.Equal(18, Bars(a).CurrentVal);
            Agree();
            // Twelve seconds let the battle end. The heal then clears b's Lost flag, which is
            // needed before a can ask again (the Win test shows SendRequest stays hidden until
            // then).
            a.Wait(12);
            b.Enter("HealthRestore");
            a.Wait(0.2f);
        }
    }

    [Fact]
    public void DeniedRequest_FreesBothPlayersAndTheAskerMayAskAgain()
    {
        Saves(a, "Ash", "Pikachu");
        Saves(b, "Gary", "Pikachu");
        EnterBattleScene();
        a.Click("BattleUI", "xXX");
        a.Wait(0.2f);
        // b is flagged as battling as soon as the request arrives, so no other request reaches b
        // while this one is open.
        Assert.Equal(true, Prop(b, "Battling"));
        b.Press("DenyButton");
        a.Wait(0.2f);
        Assert.False(Shown(b, "RequestPanel"));
        // The denial shows in red on a. After 3 seconds the text is hidden, b's RequestSent is
        // emptied, b's Battling flag drops and a's request button returns.
        Assert.Equal(Color.red, a.Get<UnityEngine.UI.Text>("WaitingTxt").color);
        a.Wait(3);
        Assert.False(Shown(a, "WaitingTxt"));
        Assert.Equal("", Prop(b, "RequestSent"));
        Assert.Equal(false, Prop(b, "Battling"));
        Assert.True(Shown(a, "SendRequest"));
    }

    [Fact]
    public void PotionOrSwitch_SpendsTheTurnAndTheOtherScreenFollows()
    {
        Saves(a, "Ash", "Bulbasaur");
        Saves(b, "Gary", "Charmander", "Squirtle");
        EnterBattleScene();
        // Charmander at 5 plus the potion gives 15 at 218, still under its full 18, so neither the
        // cap nor a miss can hide the heal.
        Hurt(b, "Charmander", 5);
        Battle();

        b.Click("BattlePanel", "Bag", "1");
        b.Wait(0.6f);
        b.Click("BattlePanel", "Inc", "1");
        a.Wait(1);
        Assert.Equal(15, Bars(b).CurrentVal);
        Assert.Equal(15, Bars(a).CurrentVal_E);
        b.Engine.Within(() => Assert.Equal(0, DBManager.GetPlayerData("potion").AsInt));
        Move(a, 1);
        a.Wait(5);
        Agree();
        // The potion used up b's turn and b made no move after a's, so a's Bulbasaur keeps its
        // full 19.
        Assert.Equal(19, Bars(a).CurrentVal);

        b.Click("BattlePanel", "SwitchPokemon");
        b.Click("BattlePanel", "ChangePokemon", "2");
        a.Wait(2);
        // Squirtle comes in at full 19 on a's enemy bar. The switch itself deals no damage, and
        // a's move then hits Squirtle, not Charmander.
        Assert.Equal(19, Bars(a).CurrentVal_E);
        Move(a, 1);
        a.Wait(5);
        Agree();
        Assert.Equal(19, Bars(a).CurrentVal);
        Assert.True(Bars(b).CurrentVal < 19);
    }

    [Fact]
    public void HiddenOrOffButtons_RefuseMovesAndPotionsOutOfTurnAndEmptyMoves()
    {
        Saves(a, "Ash", "Pikachu");
        Saves(b, "Gary", "Pikachu");
        EnterBattleScene();
        Hurt(a, "Pikachu", 10);
        // Before any battle the Fight button is not reachable, so the click throws and nothing
        // changes.
        Assert.Throws<InvalidOperationException>(() => Move(a, 1));
        Battle();
        // Inc is refused until the bag is opened, and a second move slot is refused because
        // Pikachu has no second move here.
        Assert.Throws<InvalidOperationException>(() => a.Click("BattlePanel", "Inc", "1"));
        Assert.Throws<InvalidOperationException>(() => Move(a, 2));
        a.Click("BattlePanel", "Bag", "1");
        a.Wait(0.6f);
        Move(a, 1);
        // Once a has moved, a's next move and the potion are refused until the turn comes back, so
        // the potion count stays 1 and health stays 10.
        Assert.Throws<InvalidOperationException>(() => Move(a, 1));
        Assert.Throws<InvalidOperationException>(() => a.Click("BattlePanel", "Inc", "1"));
        a.Wait(1);
        Assert.Equal(1, a.Count("potion"));
        Assert.Equal(10, Bars(a).CurrentVal);
    }

    [Fact]
    public void Win_PaysFifteenGoldAndOneWinOnceAndTheLoserWaitsForAHeal()
    {
        Saves(a, "Ash", "Pikachu");
        Saves(b, "Gary", "Pikachu");
        EnterBattleScene();
        Hurt(b, "Pikachu", 3);
        Battle();
        Move(b, 1);
        Move(a, 1);
        a.Wait(12);

        Assert.Equal(15, a.Funds("Gold"));
        Assert.Equal("1", a.Pref("Wins"));
        // The winner's creature also gains experience, which shows the XP award runs on the asking
        // side in an online battle.
        Assert.True(a.Get<BattleExecuter>("BattleManager").p.currentPokemonClass.curXP > 0);
        Assert.Equal("1", b.Pref("Loss"));
        Assert.Equal(0, b.Funds("Gold"));
        // a cannot send a new request while b is still marked Lost. Only b's heal brings the
        // button back.
        Assert.False(Shown(a, "SendRequest"));
        b.Enter("HealthRestore");
        a.Wait(0.2f);
        Assert.True(Shown(a, "SendRequest"));
    }

    [Fact]
    public void Experience_IsTheFaintedEnemysNotItsReplacements()
    {
        Saves(a, "Ash", "Pikachu");
        Saves(b, "Gary", "Pikachu", "Rattata");
        EnterBattleScene();
        Hurt(b, "Pikachu", 3);
        Battle();
        Move(b, 1);
        Move(a, 1);
        a.Wait(4);
        // b replaces the fainted Pikachu with Rattata. The XP message on a must still come from
        // Pikachu's figures, not Rattata's.
        b.Click("BattlePanel", "ChangePokemon", "2");
        a.Wait(3);
        Assert.Contains("BattleText: Gained 87 XP!", a.Screen()); // 1.5 x level 5 x Pikachu's 82 / 7
    }

    /// <summary>The single types no creature has: no table holds them.</summary>
    static readonly BattleExecuter.PokemonType[] NoTable = { BattleExecuter.PokemonType.Ground, BattleExecuter.PokemonType.Dark,
        BattleExecuter.PokemonType.Ice, BattleExecuter.PokemonType.Dragon, BattleExecuter.PokemonType.None };

    [Fact]
    public void Damage_TheAttackerAndTheDefenderComputeTheSameForEveryMoveAndType()
    {
        Saves(a, "Ash", "Charmander");
        Saves(b, "Gary", "Charmander");
        EnterBattleScene();
        Battle();
        // Both players hold level 5 Charmanders, so attacker and defender have the same stats. Any
        // difference between dealt and taken then comes from the two damage paths.
        BattleExecuter ea = a.Get<BattleExecuter>("BattleManager"), eb = b.Get<BattleExecuter>("BattleManager");
        foreach (string move in new[] { "Tackle", "Bite", "Scratch", "Low Kick", "Karate Chop", "Ember", "Metal Claw", "Wing Attack", "Slash",
            "Attack", "Flamethrower", "Vine Whip", "Razor Leaf", "Bubble", "Water Gun", "Rapid Spin", "Skull Bash", "Hydro Pump", "Poison Sting",
            "Solar Beam", "Rock Throw", "Gust", "Slam", "Thunderbolt", "Pound", "Super Fang", "Aerial Ace", "Rollout", "Body Slam", "Poison Fang",
            "Lick", "Night Shade", "Headbutt", "Bone Club", "Take Down", "Confusion", "Acid", "Poison Gas", "Sludge" })
            foreach (BattleExecuter.PokemonType type in Enum.GetValues(typeof(BattleExecuter.PokemonType)))
            {
                float dealt = 0, taken = 0;
                a.Engine.Within(() =>
                {
                    // Each pass sets the type of the creature being hit on both sides and resets
                    // health to 1000, so the difference is exactly one move's damage.
                    ea.EnemyType = type;
                    ea.enemyCH.currentHealth = 1000;
                    ea.ExecuteMove(move);
                    dealt = 1000 - ea.enemyCH.currentHealth;
                });
                b.Engine.Within(() =>
                {
                    eb.MyType = type;
                    eb.cH.currentHealth = 1000;
                    eb.EnemyExecuteMove(move);
                    taken = 1000 - eb.cH.currentHealth;
                });
                Assert.True(dealt == taken, $"{move} on {type}: the attacker deals {dealt}, the defender takes {taken}");
                // Every type with a table is hurt by every move, but a Ghost by Normal and Fighting moves.
                bool immune = Array.IndexOf(NoTable, type) >= 0
                    || type == BattleExecuter.PokemonType.Ghost && (ea.MyHitType == BattleExecuter.PokemonType.Normal || ea.MyHitType == BattleExecuter.PokemonType.Fighting);
                Assert.True(immune || dealt > 0, $"{move} on {type} deals nothing");
            }
        // After a move, the hit-type fields keep that move's type on both sides: Acid reads as
        // Poison for attacker and defender.
        Assert.Equal(BattleExecuter.PokemonType.Poison, a.In(() => { ea.ExecuteMove("Acid"); return ea.MyHitType; }));
        Assert.Equal(BattleExecuter.PokemonType.Poison, b.In(() => { eb.EnemyExecuteMove("Acid"); return eb.EnemyHitType; }));
    }
}
