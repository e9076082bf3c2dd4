/*
 * Plays the story battle through one game session: it starts encounters, clicks the battle panel's
 * buttons and reads health, XP, items and slots from prefs and components. Wild saves a starter,
 * loads Outside and forces the grass to offer one species at one level. TrainerBattle enters the
 * bug catcher's trigger instead. Both require the battle panel to be showing before a test clicks
 * anything. The property getters look up the live components on each access, so they also read
 * correctly after a scene reload. Most timings wait just past the point where a turn's step takes
 * effect.
 */
using System;
using System.Linq;
using Example;
using SIS;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The story battle's jobs (B1-B7) in the story world, and the rules they rest on.</summary>
public class StoryBattleTests : IDisposable
{
    readonly Session g = TestGame.New();
    /// <summary>
    /// Each getter calls g.Get on every use, so a new object found after a scene load is picked up
    /// without caching.
    /// </summary>
    Player_Story Player => g.Get<Player_Story>("Player");
    MoveList_Story ML => g.Get<MoveList_Story>("Manager");
    Executer E => g.Get<Executer>("Manager");
    BattlePanel_Story Panel => g.Get<BattlePanel_Story>("BattlePanel");
    UIHolder Ui => g.Get<UIHolder>("Canvas");

    public void Dispose() => g.Dispose();

    void Within(Action a) => g.Engine.Within(a);
    /// <summary>
    /// Prefs are read back as text. Parsing with the invariant culture reads a value like "13.5"
    /// the same way on any machine locale.
    /// </summary>
    float Health(string species) => float.Parse(g.Pref(species + "Health"), System.Globalization.CultureInfo.InvariantCulture);
    string Screen => g.Run("screen");

    /// <summary>The saved starter walks into the grass of its area until the species meets it at that level.</summary>
    void Wild(string species, int level, string starter = "Charmander")
    {
        g.Save("Slot1", starter);
        g.Load("Outside");
        g.Wait(0.1f);
        var grass = g.Get<WildPokemonTrigger>("Grass");
        // Narrowing the grass to one species and a single level fixes the enemy's stats for the
        // numbers the tests assert.
        grass.PossiblePokemon = new[] { species };
        grass.lowestPossibleLevel = grass.highestPossibleLevel = level;
        // The player stays in the grass 7.2 seconds, then the test waits 3.1 more for the battle
        // to open before checking the panel.
        g.Stay("Grass", 7.2f);
        g.Wait(3.1f);
        Assert.True(Panel.gameObject.activeSelf);
    }

    /// <summary>The same against the bug catcher (Caterpie 3, then Weedle 4).</summary>
    void TrainerBattle()
    {
        g.Save("Slot1", "Charmander");
        g.Load("Outside");
        g.Wait(0.1f);
        g.Enter("BugCatcher");
        g.Wait(6.1f);
        Assert.True(Panel.gameObject.activeSelf);
    }

    [Fact]
    public void B1_ATurnHitsTheEnemyAndTheEnemyAnswers()
    {
        Wild("Pidgey", 5);
        // A level 5 Pidgey starts at 19. A Scratch from the level 5 Charmander leaves it at 13 or
        // 14, and the bar must show the same fraction, compared to 3 decimals.
        Assert.Equal(19, ML.Stat_.CurrentVal_E);
        g.Click("BattlePanel", "Fight", "1");
        Assert.Contains("BattleText: You used Scratch", Screen);
        // The panel hides the moment a move is chosen, which keeps a second move from being chosen
        // while the turn runs.
        Assert.False(Panel.gameObject.activeSelf);
        Assert.InRange(ML.Stat_.CurrentVal_E, 13, 14);
        Assert.Equal(ML.Stat_.CurrentVal_E, E.enemyCH.currentHealth);
        Assert.Equal(ML.Stat_.CurrentVal_E / 19, ML.EnemyBar.Bar.Value / ML.EnemyBar.Bar.MaxValue, 3);
        g.Wait(2.1f);
        Assert.Contains("BattleText: Enemy used Tackle", Screen);
        // The enemy's Tackle lands after about 2 seconds. The saved health and the player's bar
        // must agree, so the damage is both stored and shown.
        Assert.InRange(Health("Charmander"), 13, 14);
        Assert.Equal(Health("Charmander"), ML.Stat_.CurrentVal);
        g.Wait(2.1f);
        Assert.True(Panel.gameObject.activeSelf);
        Assert.Contains("Move1: Scratch", Screen);
    }

    [Fact]
    public void B2_AWildWinGivesXpALevelAndANewMoveThenTheWorldAndTheNextBattle()
    {
        // Move2 is stored under "Charmander (Charmander)Move2" as the test writes it. CURXP 460
        // plus the 15 won brings Charmander to level 13, where Metal Claw is saved as Move3.
        g.Save("CharmanderLevel", 12);
        g.Save("Charmander (Charmander)Move2", "Ember");
        g.Save("CharmanderCURXP", 460f);
        Wild("Caterpie", 2);
        Assert.Contains("Move2: Ember", Screen);
        g.Click("BattlePanel", "Fight", "2");
        g.Wait(2.1f);
        Assert.Contains("XPText: +15", Screen);
        Assert.Equal("13", g.Pref("CharmanderLevel"));
        Assert.Equal("Metal Claw", g.Pref("Charmander (Charmander)Move3"));
        g.Wait(4);
        Assert.True(Ui.regScreen.activeSelf);
        // After the win, the world comes back: the regular screen shows, the holder is hidden, FP
        // is enabled again, and the overview shows level 13 with a maximum health of 33.
        Assert.False(g.Find("PokemonHolder").activeSelf);
        Assert.True(Player.FP.enabled);
        Assert.Contains("LText1: Lvl : 13", Screen);
        Assert.EndsWith("/33", Screen.Split('\n').First(l => l.StartsWith("HText1:")));

        // The second battle reuses the grass, already loaded, with a level 10 Pidgey, and shows
        // the newly learned Move3.
        g.Get<WildPokemonTrigger>("Grass").PossiblePokemon = new[] { "Pidgey" };
        g.Get<WildPokemonTrigger>("Grass").lowestPossibleLevel = g.Get<WildPokemonTrigger>("Grass").highestPossibleLevel = 10;
        g.Stay("Grass", 7.2f);
        g.Wait(3.1f);
        Assert.Contains("Move3: Metal Claw", Screen);
        g.Click("BattlePanel", "Fight", "1");
        g.Wait(2.1f);
        Assert.Contains("BattleText: Enemy used Tackle", Screen);
        g.Wait(2.1f);
        Assert.True(Panel.gameObject.activeSelf);
    }

    [Fact]
    public void B3_AFaintedMonsterMakesWayForTheNextSlot()
    {
        g.Save("Slot2", "Pidgey");
        g.Save("PidgeyHealth", 19f);
        // At health 1 the first enemy move faints Charmander. Its pref becomes -100, the value the
        // other tests also use to mark a fainted creature.
        g.Save("CharmanderHealth", 1f);
        Wild("Rattata", 5);
        g.Click("BattlePanel", "Fight", "1");
        g.Wait(4.2f);
        Assert.Equal("-100", g.Pref("CharmanderHealth"));
        Assert.True(Panel.pokemonPanel.activeSelf);
        // The panel's button is not interactable, so the player cannot close the panel without
        // picking a replacement. The fainted slot reads "Fainted".
        Assert.False(Panel.pokemonPanel.GetComponent<Button>().interactable);
        g.Wait(0.1f);
        Assert.Contains("t1: Fainted", Screen);
        Assert.DoesNotContain(g.Engine.Log, l => l.StartsWith("Exception"));
        // Choosing Slot2 makes Pidgey current and visible. The enemy then moves, because the
        // replacement's entry spends the turn.
        g.Click("Canvas", "SwitchPokemon", "Slot2");
        Assert.Equal("Pidgey", Player.currentPokemon);
        Assert.True(g.Find("Pidgey").activeInHierarchy);
        g.Wait(2);
        Assert.Contains("BattleText: Enemy used", Screen);
        g.Wait(1.1f);
        Assert.True(Panel.gameObject.activeSelf);
        Assert.Contains("Move1: Tackle", Screen);
    }

    [Fact]
    public void B3_AWipedPartyEndsInTheMenuAndIsHealedOnReturn()
    {
        g.Save("CharmanderHealth", 1f);
        Wild("Rattata", 5);
        g.Click("BattlePanel", "Fight", "1");
        // With the only creature fainted, the game goes back to Menu. Continuing from there lands
        // at (20, 1.5, -30) with Charmander healed to 18.
        g.Wait(6.5f);
        Assert.Equal("Menu", g.Engine.SceneName);
        Assert.Equal("-100", g.Pref("CharmanderHealth"));
        g.Click("Menu", "TurnOn");
        g.Wait(0.2f);
        Assert.Equal("Outside", g.Engine.SceneName);
        Assert.Equal(new Vector3(20, 1.5f, -30), Player.transform.position);
        Assert.Equal("18", g.Pref("CharmanderHealth"));
    }

    [Fact]
    public void B4_SwitchingCostsTheTurn()
    {
        g.Save("Slot2", "Pidgey");
        g.Save("PidgeyHealth", 19f);
        Wild("Rattata", 5);
        g.Click("BattlePanel", "SwitchPokemon");
        g.Wait(0.1f);
        // The switch list shows Pidgey at 19/19. Picking it hides Charmander and loads Pidgey's
        // Tackle as Move1 before the enemy answers.
        Assert.Contains("t2: 19/19", Screen);
        g.Click("Canvas", "SwitchPokemon", "Slot2");
        Assert.False(g.Find("Charmander").activeSelf);
        Assert.True(g.Find("Pidgey").activeInHierarchy);
        Assert.False(Panel.pokemonPanel.activeSelf);
        Assert.Equal("Tackle", ML.Move1);
        g.Wait(1.6f);
        // The enemy's attack lands on Pidgey, not Charmander, so the switch cost the player's own
        // move for this turn.
        Assert.True(Health("Pidgey") < 19);
        g.Wait(1.1f);
        Assert.True(Panel.gameObject.activeSelf);
    }

    [Fact]
    public void B5_APotionHealsUpToTheMaximumAndTheEnemyMovesNext()
    {
        // Starting at 10, one potion would bring 20, but it stops at Charmander's maximum of 18.
        // The pref, the health component and the bar must all show 18.
        g.Save("CharmanderHealth", 10f);
        g.Give("potion", 2);
        Wild("Rattata", 5);
        g.Click("BattlePanel", "Bag", "1");
        g.Wait(0.6f);
        Assert.True(Panel.bagPanel.activeSelf);
        Assert.Contains("potionTxt: 2", Screen);
        // The potion button is enabled only because two potions are stored. One is spent, leaving
        // 1.
        Assert.True(Ui.PotionBttn.interactable);
        g.Click("BattlePanel", "Inc", "1");
        g.Wait(0.6f);
        Assert.Equal(1, g.Count("potion"));
        Assert.Equal(18, Health("Charmander"));
        Assert.Equal(18, E.cH.currentHealth);
        Assert.Equal(18, ML.Stat_.CurrentVal);
        g.Wait(1.1f);
        Assert.Contains("BattleText: Enemy used", Screen);
        Assert.True(Health("Charmander") < 18);
    }

    [Fact]
    public void B6_ACaughtMonsterJoinsTheFirstEmptySlot()
    {
        // Slot1 and Slot2 are taken, so the catch must land in Slot3 with the enemy's level 4
        // saved as RattataLevel.
        g.Save("Slot2", "Pidgey");
        g.Give("extremeball", 1);
        Wild("Rattata", 4);
        g.Click("BattlePanel", "Bag", "1");
        g.Wait(0.6f);
        // With only an extreme ball in the bag, only that button is enabled. The Pixel Ball button
        // stays off.
        Assert.True(Ui.ExtremeBttn.interactable);
        Assert.False(Ui.PixelBallBttn.interactable);
        g.Click("BattlePanel", "UseBall", "Extreme Pixel Ball");
        g.Wait(0.6f);
        Assert.Equal(0, g.Count("extremeball"));
        // The ball name is handed to the PixelBall object, and its Animator plays the throw before
        // the result comes about 5 seconds later.
        Assert.Equal("Extreme Pixel Ball", g.Get<PixelBall>("PixelBall").ball);
        Assert.Contains("Pixelball", g.Find("PixelBall").GetComponent<Animator>().Played);
        g.Wait(5.1f);
        Assert.Contains("BattleGuider: WooHoo!, you captured a Pixel Monster!", Screen);
        Assert.Equal("Rattata", Player.Slot3);
        Assert.Equal("Rattata", g.Pref("Slot3"));
        Assert.Equal("4", g.Pref("RattataLevel"));
        g.Wait(3.6f);
        Assert.True(Ui.regScreen.activeSelf);
        Assert.Contains("LText3: Lvl : 4", Screen);
    }

    [Fact]
    public void B6_ACaughtSpeciesFightsOnItsOwnModel()
    {
        // Grimer is given a level and a health of 20 so it fights as the saved starter. The
        // player's health component E.cH must be Grimer's own, not another model's.
        g.Save("GrimerLevel", 5);
        g.Save("GrimerHealth", 20f);
        Wild("Pidgey", 5, "Grimer");
        Assert.True(g.Find("Grimer").activeInHierarchy);
        Assert.Same(g.Find("Grimer").GetComponent<CurrentHealth>(), E.cH);
        Assert.Equal(20, ML.Stat_.CurrentVal);
        g.Click("BattlePanel", "Fight", "1");
        Assert.Contains("BattleText: You used Acid", Screen);
        g.Wait(2.1f);
        Assert.Contains("BattleText: Enemy used Tackle", Screen);
        Assert.True(Health("Grimer") < 20);
        // A missing receiver would mean a message sent to an object without the handler, which is
        // what this check rules out.
        Assert.DoesNotContain(g.Engine.Log, l => l.Contains("no receiver"));
    }

    [Fact]
    public void B7_RunningEndsAWildBattle()
    {
        Wild("Rattata", 5);
        g.Click("BattlePanel", "Run");
        // Running hides the panel at once. About 2 seconds later the player is back on the regular
        // screen, can meet monsters again, and the wild model is hidden.
        Assert.Contains("BattleGuider: Ran", Screen);
        Assert.False(Panel.gameObject.activeSelf);
        g.Wait(2.1f);
        Assert.True(Ui.regScreen.activeSelf);
        Assert.True(Player.canEncounter);
        Assert.False(g.Find("e_rattata").activeSelf);
    }

    [Fact]
    public void DamageFollowsTypesAndLevels()
    {
        g.Save("CharmanderLevel", 12);
        Wild("Caterpie", 5);
        // Hit sets both of the enemy's types, resets its bar and health to 1000 and returns the
        // lost health as an int. Fractions are dropped, so the ranges allow for truncation.
        int Hit(string move, Executer.PokemonType type, Executer.PokemonType type2 = Executer.PokemonType.None)
        {
            float before = 0, after = 0;
            Within(() =>
            {
                E.EnemyType = type;
                E.EnemyType2 = type2;
                ML.Stat_.CH_E(1000);
                before = E.enemyCH.currentHealth = 1000;
                E.ExecuteMove(move);
                after = E.enemyCH.currentHealth;
            });
            return (int)(before - after);
        }
        // Level 12 Charmander (Attack 17) on a level 5 Caterpie (Defense 8): (34 / 250) * (17 / 8) * 40 + 2 = 13.56.
        Assert.InRange(Hit("Scratch", Executer.PokemonType.Bug), 12, 14);
        // Against Scratch's 12 to 14, Ember at 23 to 27 is roughly twice as strong on Bug, half on
        // Fire at 6 to 7, and neutral on Normal.
        Assert.InRange(Hit("Ember", Executer.PokemonType.Bug), 23, 27);
        Assert.InRange(Hit("Ember", Executer.PokemonType.Fire), 6, 7);
        Assert.InRange(Hit("Ember", Executer.PokemonType.Normal), 12, 14);
        // A Normal move on a Ghost deals 0 even with Poison as the second type, so an immunity in
        // either type wins over everything else.
        Assert.Equal(0, Hit("Scratch", Executer.PokemonType.Ghost, Executer.PokemonType.Poison));
        Assert.InRange(Hit("Ember", Executer.PokemonType.Grass, Executer.PokemonType.Poison), 23, 27);
        // A second type with no effect on Fire leaves the first type's double damage as it is.
        Assert.InRange(Hit("Ember", Executer.PokemonType.Flying, Executer.PokemonType.Bug), 23, 27);
        // Every type that a move has hits each single type but an immune one: Thunderbolt (90) and Bite (60) at 1x.
        Assert.InRange(Hit("Thunderbolt", Executer.PokemonType.Fire), 24, 28);
        Assert.InRange(Hit("Bite", Executer.PokemonType.Normal), 16, 19);
        Assert.InRange(Hit("Gust", Executer.PokemonType.Ghost), 12, 14);
        Assert.InRange(Hit("Scratch", Executer.PokemonType.Physic), 12, 14);
        Assert.InRange(Hit("Scratch", Executer.PokemonType.Ground), 12, 14);
        // Thunderbolt does 24 to 28 on Fire, but nothing on Ground.
        Assert.Equal(0, Hit("Thunderbolt", Executer.PokemonType.Ground));
        // Acid and Sludge (65) are Poison moves, at 0.5x on a Poison type.
        Assert.InRange(Hit("Acid", Executer.PokemonType.Poison), 6, 7);
        Assert.InRange(Hit("Sludge", Executer.PokemonType.Poison), 9, 10);
        // The player's Physic and Ground types must still take damage from Tackle, so neither
        // lacks an entry on the player's side.
        foreach (var mine in new[] { Executer.PokemonType.Physic, Executer.PokemonType.Ground })
        {
            float before = 0, after = 0;
            Within(() =>
            {
                E.MyType = mine;
                before = ML.Stat_.CurrentVal;
                E.EnemyExecuteMove("Tackle");
                after = ML.Stat_.CurrentVal;
            });
            Assert.True(after < before, $"Tackle on the player's {mine} type");
        }

        // Raising the saved level and starting a new battle rebuilds Charmander's stats. The
        // higher Attack is what lifts Scratch into the 30 to 36 range.
        g.Save("CharmanderLevel", 24);
        Wild("Caterpie", 5);
        // Level 24 (Attack 29): (58 / 250) * (29 / 8) * 40 + 2 = 35.64.
        Assert.InRange(Hit("Scratch", Executer.PokemonType.Bug), 30, 36);
    }

    [Fact]
    public void CatchingIsARoll()
    {
        g.Give("pixelball", 2);
        Wild("Onix", 10);
        g.Click("BattlePanel", "Bag", "1");
        g.Wait(0.6f);
        // Seeding right before Chance fixes the random draws, so the throw that follows must fail:
        // the ball count drops from 2 to 1, and no slot or level is saved.
        UnityEngine.Random.InitState(1);
        Assert.Equal(0, Player.Chance("Pixel Ball"));
        g.Click("BattlePanel", "UseBall", "Pixel Ball");
        g.Wait(5.2f);
        Assert.Contains("BattleText: Aargh, maybe next time", Screen);
        Assert.Equal(1, g.Count("pixelball"));
        Assert.Equal("", Player.Slot2);
        Assert.Equal("(none)", g.Pref("OnixLevel"));

        // The same draws catch it once it is worn down to 1 of its 27 health.
        Within(() => E.enemyCH.currentHealth = 27);
        // Reseeding with 5 before each call gives both calls the same draws. Only the enemy's
        // health differs: 0 at full 27, 1 at 1.
        UnityEngine.Random.InitState(5);
        Assert.Equal(0, Player.Chance("Pixel Ball"));
        Within(() => E.enemyCH.currentHealth = 1);
        UnityEngine.Random.InitState(5);
        Assert.Equal(1, Player.Chance("Pixel Ball"));
    }

    [Fact]
    public void TrainerBattlesRefuseBallsAndRunning()
    {
        g.Give("pixelball", 1);
        TrainerBattle();
        Assert.False(Panel.RunButton.interactable);
        // In a trainer battle the run button is off and clicking it throws. A thrown ball is kept
        // and the bug catcher's Caterpie stays.
        Assert.Throws<InvalidOperationException>(() => g.Click("BattlePanel", "Run"));
        g.Click("BattlePanel", "Bag", "1");
        g.Wait(0.6f);
        g.Click("BattlePanel", "UseBall", "Pixel Ball");
        g.Wait(6);
        Assert.Equal(1, g.Count("pixelball"));
        Assert.Equal("Caterpie", ML.CurrentEnemyPokemon);
        Assert.True(Player.trainerBattle);
    }

    [Fact]
    public void AnEmptyBagRefusesPotionsAndBalls()
    {
        Wild("Rattata", 5);
        g.Click("BattlePanel", "Bag", "1");
        g.Wait(0.6f);
        // With an empty bag both item buttons refuse the click, nothing is spent, and the bag
        // panel stays open.
        Assert.Throws<InvalidOperationException>(() => g.Click("BattlePanel", "Inc", "1"));
        Assert.Throws<InvalidOperationException>(() => g.Click("BattlePanel", "UseBall", "Pixel Ball"));
        g.Wait(1.2f);
        Assert.Equal(0, g.Count("potion"));
        Assert.Equal(0, g.Count("pixelball"));
        Assert.True(Panel.bagPanel.activeSelf);
    }

    [Fact]
    public void AMoveIsRefusedWhileTheTurnRunsAndTheXpIsPaidOnce()
    {
        g.Save("CharmanderLevel", 12);
        Wild("Caterpie", 2);
        g.Click("BattlePanel", "Fight", "1");
        // A second Fight click during the running turn throws. CURXP ends at 15, one win's XP, so
        // it was paid only once.
        Assert.Throws<InvalidOperationException>(() => g.Click("BattlePanel", "Fight", "1"));
        g.Wait(2.1f);
        Assert.Equal("15", g.Pref("CharmanderCURXP"));
    }

    [Fact]
    public void XpAboveTheLevelIsDroppedAndTheNextLevelNeedsMore()
    {
        g.Save("CharmanderLevel", 6);
        g.Save("CharmanderCURXP", 100f);
        Wild("Rattata", 5);
        Pokemon mon = Player.currentPokemonClass;
        // At level 6 the XP bar tops out at 127. From 100, adding 20 gives 120, still short.
        Assert.Equal(127, mon.maxXP);
        Within(() => mon.AddXP(20));
        Assert.Equal(6, mon.Level);
        // Adding 40 more gives 160, past 127. Level 7 starts at 0, so the 33 over the top is
        // dropped, and the next level needs 169.
        Within(() => mon.AddXP(40));
        Assert.Equal(7, mon.Level);
        Assert.Equal(0, mon.curXP);
        Assert.Equal(169, mon.maxXP);
        Assert.Equal("7", g.Pref("CharmanderLevel"));
        // The move list check runs after the level-up, with Move2 reading Ember.
        Assert.Equal("Ember", Charmander.Move2);
    }
}
