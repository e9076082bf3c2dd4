/*
 * Drives the story world through one session: it saves a starting state, loads a scene, enters or
 * leaves triggers and clicks UI handlers, then checks positions, prefs, funds, items and screens.
 * Start saves Charmander in Slot1 and loads an area; most tests call it first. FightUntil repeats
 * the first move until a condition holds or the turns run out. Dispose turns RenderSettings.fog
 * off before disposing the session, because the fog setting is shared by all scenes and S5
 * switches it on.
 */
using System;
using System.Linq;
using Example;
using SIS;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The story world's jobs (S1-S11) from the start, and the rules they rest on.</summary>
public class StoryTests : IDisposable
{
    readonly Session g = TestGame.New();
    Player_Story Player => g.Get<Player_Story>("Player");
    Manager M => g.Get<Manager>("Manager");
    UIHolder Ui => g.Get<UIHolder>("Canvas");

    public void Dispose()
    {
        // This line comes before disposal because the fog test leaves fog on, and a later test
        // would start with it still on.
        RenderSettings.fog = false;
        g.Dispose();
    }

    void Within(Action a) => g.Engine.Within(a);
    /// <summary>
    /// The screen dump lists one visible element per line as "Name: text", which the Contains
    /// checks match against.
    /// </summary>
    string Screen => g.Run("screen");

    /// <summary>A saved game with a starter, loaded in its area.</summary>
    void Start(string scene = "Outside")
    {
        g.Save("Slot1", "Charmander");
        g.Load(scene);
        g.Wait(0.1f);
    }

    [Fact]
    public void S1_ContinueRestoresPositionBadgesAndSavesTheWalk()
    {
        g.Save("Slot1", "Charmander");
        // Continue reads PlayerX, PlayerY and PlayerZ as the spawn point and Badge1 as the first
        // badge. It also writes Scene as 1 for Outside.
        g.Save("PlayerX", 4f); g.Save("PlayerY", 1f); g.Save("PlayerZ", 7f);
        g.Save("Badge1", 1);
        g.Load("Menu");
        g.Click("Menu", "TurnOn");
        g.Wait(0.2f);
        Assert.Equal("Outside", g.Engine.SceneName);
        Assert.Equal("1", g.Pref("Scene"));
        Assert.Equal(new Vector3(4, 1, 7), Player.transform.position);
        Assert.Same(Ui.RockBadge, Ui.Badge1.sprite);
        // With Badge1 saved, the run button shows. The S1 wipe test, without a badge, sees it
        // hidden.
        Assert.True(Ui.runButton.gameObject.activeSelf);
        Assert.Equal("ViridianMart", M.CenterReturnSpot.name);

        Player.transform.position = new Vector3(8, 1, 9);
        // Three seconds after the player moves, the new X of 8 is saved, so the walk is written
        // out while playing.
        g.Wait(3);
        Assert.Equal("8", g.Pref("PlayerX"));
        Assert.DoesNotContain(g.Engine.Log, l => l.StartsWith("Exception"));
    }

    [Fact]
    public void S1_AfterAWipeTheGameResumesAtTheLastCenterWithTheTeamHealed()
    {
        g.Save("Slot1", "Charmander");
        // A health of -100 marks a wiped party. With LastCenter2 and Scene 2 saved, loading
        // Outside2 puts the player at the center's spot (10, 0, 5), heals to 18, and saves the
        // spot as Spot2.
        g.Save("CharmanderHealth", -100f);
        g.Save("LastCenter2", "CenterReturn");
        g.Save("Scene", 2);
        g.Load("Outside2");
        g.Wait(0.1f);
        Assert.Equal(new Vector3(10, 0, 5), Player.transform.position);
        Assert.Equal("18", g.Pref("CharmanderHealth"));
        Assert.Equal("CenterReturn", g.Pref("Spot2"));
        Assert.False(Ui.runButton.gameObject.activeSelf);
    }

    [Fact]
    public void S2_StayingInTheGrassMeetsAWildMonster()
    {
        Start();
        // The fixed seed makes the encounter's species one of the grass's three and its level 3 to
        // 5. The wild-battle music starts as the battle opens.
        UnityEngine.Random.InitState(3);
        g.Stay("Grass", 7.2f);
        g.Wait(3.1f);
        Assert.True(Player.BattlePanel.activeSelf);
        var ml = g.Get<MoveList_Story>("Manager");
        Assert.Contains(Player.currentWildPokemon, new[] { "Pidgey", "Rattata", "Caterpie" });
        Assert.Equal(Player.currentWildPokemon, ml.CurrentEnemyPokemon);
        Assert.InRange(ml.EnemyLevel, 3, 5);
        Assert.True(ml.CurrentEnemyPokemonGO.activeInHierarchy);
        Assert.Equal(ml.EnemyLevel, ml.CurrentEnemyPokemonClass.Level);
        Assert.False(Ui.regScreen.activeSelf);
        Assert.Contains("Move1: Scratch", Screen);
        Assert.Contains("WildBattle", M.BackGroundAudio.Played);
    }

    [Fact]
    public void S2_RepelPausesEncountersAndIsRefusedWithoutStock()
    {
        Start();
        g.Press("InventoryButton");
        // With no repel stored, the click changes nothing: RepelTime stays 0 and the repel status
        // stays hidden.
        g.Click("Canvas", "UseRepel", "1");
        Assert.Equal(0, Player.RepelTime);
        Assert.False(g.Get<CanvasHolder>("Canvas").RepelStatus.activeSelf);

        Within(() => DBManager.SetPlayerData("repel", new SimpleJSON.JSONData(1)));
        g.Click("Canvas", "UseRepel", "1");
        Assert.Equal(0, g.Count("repel"));
        // One repel gives 60 seconds. After 8 seconds in the grass, no battle has opened and 60 -
        // 8 = 52 remain, with half a second of slack either way.
        Assert.Equal(60, Player.RepelTime);
        Assert.Equal("x 0", g.Get<CanvasHolder>("Canvas").RepelText.text);
        g.Stay("Grass", 8);
        Assert.False(Player.BattlePanel.activeSelf);
        Assert.InRange(Player.RepelTime, 51.5f, 52.5f);
    }

    /// <summary>Wins the battle under way with the first move, one hit an opponent.</summary>
    void FightUntil(Func<bool> over, int turns = 6)
    {
        // The loop stops when over() becomes true or the turns run out, whichever comes first. It
        // clicks only while the panel is showing, and each pass waits 4.1 seconds for the turn to
        // finish.
        for (int i = 0; i < turns && !over(); i++)
        {
            if (Player.BattlePanel.activeSelf) g.Click("BattlePanel", "Fight", "1");
            g.Wait(4.1f);
        }
    }

    [Fact]
    public void S3_TrainerFightsWithItsSlotsPaysGoldAndStaysBeaten()
    {
        // At level 30, one Scratch beats each of the bug catcher's two creatures, so the test can
        // count its turns.
        g.Save("CharmanderLevel", 30);
        Start();
        g.Enter("BugCatcher");
        Assert.Contains("GuiderText: Bug Catcher : You can't beat me!", Screen);
        g.Wait(6.1f);
        Assert.True(Player.trainerBattle);
        Assert.False(g.Get<BattlePanel_Story>("BattlePanel").RunButton.interactable);
        var ml = g.Get<MoveList_Story>("Manager");
        Assert.Equal("Caterpie", ml.CurrentEnemyPokemon);
        g.Click("BattlePanel", "Fight", "1");
        g.Wait(2.1f);
        // Beating Caterpie brings in the catcher's second creature, Weedle at level 4. The second
        // win pays 10 gold.
        Assert.Equal("Weedle", ml.CurrentEnemyPokemon);
        Assert.Equal(4, ml.EnemyLevel);
        g.Wait(1);
        g.Click("BattlePanel", "Fight", "1");
        g.Wait(3.1f);
        Assert.Contains("BattleText: Gained 10 Gold!", Screen);
        Assert.Equal(10, g.Funds("Gold"));
        g.Wait(3);
        Assert.Equal("1", g.Pref("BugCatcherBeat"));
        Assert.True(Ui.regScreen.activeSelf);
        Assert.True(g.Find("BugCatcherLose").activeSelf);
        g.Enter("BugCatcherLose");
        Assert.Contains("GuiderText: Bug Catcher : You were lucky.", Screen);
        // Exceptions are checked, except those mentioning Scaler.
        Assert.DoesNotContain(g.Engine.Log, l => l.StartsWith("Exception") && !l.Contains("Scaler"));

        g.Load("Outside");
        g.Wait(0.1f);
        g.Enter("BugCatcher");
        g.Wait(6.1f);
        // After reloading, the saved BugCatcherBeat keeps the catcher from starting a second
        // battle.
        Assert.False(Player.trainerBattle);
        Assert.False(Player.BattlePanel.activeSelf);
    }

    [Fact]
    public void S3_GymLeaderGivesItsBadge()
    {
        // At level 100 every turn is one hit, so four turns of FightUntil are enough to beat the
        // gym leader, who pays 50 gold.
        g.Save("CharmanderLevel", 100);
        Start();
        g.Enter("Brock");
        g.Wait(4.1f);
        Assert.Contains("SlideText: Rock Gym Leader", Screen);
        g.Wait(6.8f);
        FightUntil(() => !Player.trainerBattle, 4);
        Assert.Equal(50, g.Funds("Gold"));
        g.Wait(1.1f);
        Assert.Contains("Text: You earned the Rock Badge!", Screen);
        g.Wait(7);
        Assert.Equal("1", g.Pref("Badge1"));
        Assert.Same(Ui.RockBadge, Ui.Badge1.sprite);
        // The badge is saved as Badge1 and its sprite set, and the badge panel's BigScale1
        // animation plays. The rate panel then opens.
        Assert.Contains("BigScale1", g.Get<CanvasHolder>("Canvas").BadgePanel.Played);
        Assert.True(Ui.ratePanel.activeSelf);
    }

    [Fact]
    public void S4_TheCenterRemembersItselfAndHealsTheTeam()
    {
        g.Save("Slot2", "Pidgey");
        g.Save("CharmanderHealth", 5f);
        g.Save("PidgeyHealth", -100f);
        Start();
        g.Enter("CenterDoor");
        g.Wait(1.1f);
        // The center door moves the player to (0, 0, 100) and saves CenterReturn as both
        // LastCenter and Spot, which the wipe test later uses to resume here.
        Assert.Equal(new Vector3(0, 0, 100), Player.transform.position);
        Assert.True(M.CenterGO.activeSelf);
        Assert.Equal("CenterReturn", g.Pref("LastCenter"));
        Assert.Equal("CenterReturn", g.Pref("Spot"));
        g.Enter("Counter");
        Assert.Contains("GuiderText: Hello! Hold on just a second!", Screen);
        // During the healing, FP is disabled, so the player can't walk off. After 8.4 seconds,
        // Charmander is at 18, fainted Pidgey at 19, and FP is on again.
        Assert.False(Player.FP.enabled);
        g.Wait(8.4f);
        Assert.Contains("GuiderText: Here you go, they're all set!", Screen);
        Assert.Equal("18", g.Pref("CharmanderHealth"));
        Assert.Equal("19", g.Pref("PidgeyHealth"));
        Assert.Contains("HText2: 19/19", Screen);
        Assert.True(Player.FP.enabled);

        g.Enter("CenterTrigger");
        g.Wait(1.1f);
        Assert.Equal(new Vector3(10, 0, 5), Player.transform.position);
    }

    [Fact]
    public void S5_PlacesNameThemselvesAndMoveThePlayer()
    {
        Start();
        g.Enter("Route1");
        Assert.Contains("TownNotifierText: Route 1", Screen);
        // Entering a route saves its name as Place and switches the background clip.
        Assert.Equal("Route1", g.Pref("Place"));
        Assert.Equal("Route2", M.BackGroundAudio.clip.name);
        g.Enter("Fog");
        // Fog follows the trigger: on when entering and off when leaving. MtMoon also sets the fog
        // color to black.
        Assert.True(RenderSettings.fog);
        g.Exit("Fog");
        Assert.False(RenderSettings.fog);
        g.Enter("MtMoon");
        Assert.Equal(Color.black, RenderSettings.fogColor);
        g.Exit("MtMoon");
        g.Enter("CaveEntrance");
        g.Wait(0.6f);
        Assert.Equal(new Vector3(100, 0, 100), Player.transform.position);
        g.Enter("OutOfBounds");
        Assert.Equal(new Vector3(0, 2, 0), Player.transform.position);
        g.Enter("Ledge");
        Assert.Equal(new Vector3(-10, 0, 5), Player.transform.position);
        // Entering the house shows its inside and hides the town props. Entering the town shows
        // them again and saves ViridianMart as Spot.
        Assert.False(g.Find("HouseInside").activeSelf);
        g.Enter("House");
        g.Wait(0.1f);
        Assert.True(g.Find("HouseInside").activeSelf);
        Assert.False(g.Find("TownProps").activeSelf);
        g.Enter("Town");
        Assert.True(g.Find("TownProps").activeSelf);
        Assert.Equal("ViridianMart", g.Pref("Spot"));
    }

    [Fact]
    public void S5_TheRoutesEndLeadsToTheNextArea()
    {
        Start();
        g.Enter("RouteEnd");
        // The first entry right after loading leaves the scene as Outside. After waiting 2 more
        // seconds, a second entry loads Outside2, saves Scene as 2 and places the player at (310,
        // 13, 870).
        g.Wait(1.2f);
        Assert.Equal("Outside", g.Engine.SceneName);
        g.Wait(2);
        g.Enter("RouteEnd");
        g.Wait(1.2f);
        Assert.Equal("Outside2", g.Engine.SceneName);
        Assert.Equal("2", g.Pref("Scene"));
        g.Wait(0.1f);
        Assert.Equal(new Vector3(310, 13, 870), Player.transform.position);
    }

    [Fact]
    public void S6_PeopleTalkAndMessagesReachTheManager()
    {
        Start();
        g.Enter("OldMan");
        Assert.Contains("GuiderText: Old Man : The tall grass is full of wild monsters!", Screen);
        g.Exit("OldMan");
        // Leaving a person's trigger clears the guide text, so no old line stays on screen.
        Assert.DoesNotContain("GuiderText", Screen);
        g.Enter("Sign");
        Assert.Contains("SignText: Coming Soon...", Screen);
        g.Enter("Dude");
        Assert.Contains("GuiderText: Dude : Brr... Im so cold!", Screen);
        g.Exit("Dude");
        Assert.Equal("", Ui.GuiderText.text);
        g.Enter("Exit");
        g.Wait(0.1f);
        Assert.Equal("Menu", g.Engine.SceneName);
    }

    [Fact]
    public void S7_TheMarketSellsForGold()
    {
        // The gold is saved under its SIS funds key. From 30, a potion costs 5, leaving 25, and a
        // repel 10, leaving 15.
        g.Save("SIS.Funds.Gold", 30);
        Start();
        g.Enter("MartDoor");
        g.Wait(1.1f);
        g.Enter("Clerk");
        Assert.Contains("GuiderText: Clerk : Hello", Screen);
        g.Wait(1.6f);
        Assert.True(Ui.marketScreen.activeSelf);
        var market = g.Get<Updater>("MarketScreen");
        // The repel button is enabled while the extreme potion button is not, because the starting
        // gold covers one and not the other.
        Assert.True(market.repelBttn.interactable);
        Assert.False(market.extremepotionBttn.interactable);
        g.Click("MarketScreen", "Buy", "Potion");
        Assert.Equal(25, g.Funds("Gold"));
        Assert.Equal(1, g.Count("potion"));
        Assert.Contains("PotionTxt: 1", Screen);
        g.Click("MarketScreen", "Buy", "Repel");
        g.Wait(1.1f);
        Assert.Contains("goldTxt: 15", Screen);
        Assert.Equal(1, g.Count("repel"));
        g.Exit("Clerk");
        g.Wait(1.6f);
        Assert.False(Ui.marketScreen.activeSelf);
        Assert.Contains("GuiderText: Clerk : Have a great day!", Screen);
    }

    [Fact]
    public void S7_TheMarketSellsOnlyThroughItsShownButtonsThatTheGoldTurnsOn()
    {
        g.Save("SIS.Funds.Gold", 7);
        Start();
        // Outside the market screen, neither a purchase nor turning the screen on is accepted.
        Assert.Throws<InvalidOperationException>(() => g.Click("MarketScreen", "Buy", "Pixel Ball"));
        Assert.Throws<InvalidOperationException>(() => g.Click("MarketScreen", "SetActive", "true"));
        g.Enter("MartDoor");
        g.Wait(1.1f);
        g.Enter("Clerk");
        g.Wait(1.6f);
        var market = g.Get<Updater>("MarketScreen");
        // With 7 gold the Great Ball button is off and the click throws. The gold and both ball
        // counts stay the same.
        Assert.False(market.greatballBttn.interactable);
        Assert.Throws<InvalidOperationException>(() => g.Click("MarketScreen", "Buy", "Great Ball"));
        Assert.Equal(7, g.Funds("Gold"));
        Assert.Equal(0, g.Count("greatball"));
        Assert.Equal(0, g.Count("pixelball"));
    }

    [Fact]
    public void S8_ThePcSwapsAnOwnedMonsterIntoTheParty()
    {
        g.Save("Slot2", "Pidgey");
        g.Save("PidgeyLevel", 5); g.Save("PidgeyHealth", 3f);
        g.Save("RattataLevel", 4);
        g.Save("CharmanderLevel", 6);
        Start();
        g.Enter("CenterDoor");
        g.Wait(1.1f);
        g.Enter("PC");
        g.Wait(0.6f);
        Assert.True(Ui.computerScreen.activeSelf);
        var pc = g.Get<ComputerHolder>("ComputerScreen");
        // Only Rattata is enabled, as it has a saved level but is not in the party. Pidgey and
        // Charmander are in the party, and Geodude has no saved level.
        Assert.True(pc.rattata.interactable);
        Assert.False(pc.pidgey.interactable);
        Assert.False(pc.charmander.interactable);
        Assert.False(pc.geodude.interactable);
        g.Click("ComputerScreen", "Current", "Rattata");
        // Asking for slot 1 leaves Charmander there. Slot 2 takes Rattata and sends Pidgey out,
        // saving Pidgey's health back at its full 19.
        g.Click("ComputerScreen", "ChangePokemon", "1");
        Assert.Equal("Charmander", Player.Slot1);
        g.Click("ComputerScreen", "ChangePokemon", "2");
        Assert.Equal("Rattata", Player.Slot2);
        Assert.Equal("Rattata", g.Pref("Slot2"));
        Assert.Equal("19", g.Pref("PidgeyHealth"));
        // The side panel shows Rattata's sprite, and Rattata's button turns off now that it is in
        // the party.
        Assert.Same(Ui.rattata, pc.sidePanel2.image.sprite);
        Assert.False(pc.rattata.interactable);
        g.Exit("PC");
        g.Wait(0.6f);
        Assert.Contains("LText2: Lvl : 4", Screen);
    }

    [Fact]
    public void S9_TheWizardEvolvesASlotIntoItsNextForm()
    {
        g.Save("SIS.Funds.Diamonds", 30);
        g.Save("CharmanderLevel", 16);
        Start();
        g.Enter("Wizard");
        g.Wait(1.1f);
        Assert.True(Ui.evoPanel.activeSelf);
        Assert.True(Ui.evolveBttn1.interactable);
        // Starting from 30 diamonds, the evolution costs 10, so 20 are left. After 8 seconds, slot
        // 1 holds Charmeleon at Charmander's level 16.
        g.Click("Manager", "CheckEvolution", "1");
        Assert.Equal(20, g.Funds("Diamonds"));
        g.Wait(8.1f);
        Assert.Equal("Charmeleon", Player.Slot1);
        Assert.Equal("Charmeleon", g.Pref("Slot1"));
        Assert.Equal("16", g.Pref("CharmeleonLevel"));
        Assert.Contains("GuiderText: Your Pixel Monster evolved! Come Again!", Screen);
        g.Wait(2.1f);
        g.Exit("Wizard");
        g.Enter("Wizard");
        g.Wait(1.1f);
        // On the next visit the evolve button shows Charmeleon, so the slot's new species is read
        // again.
        Assert.Same(Ui.charmeleon, Ui.evolveBttn1.GetComponent<Image>().sprite);
    }

    [Fact]
    public void S9_TheWizardWantsTwentyDiamonds()
    {
        g.Save("SIS.Funds.Diamonds", 19);
        g.Save("CharmanderLevel", 16);
        Start();
        g.Enter("Wizard");
        g.Wait(1.1f);
        // With 19 diamonds, below the 20 needed, the panel stays closed and the guide explains
        // why.
        Assert.False(Ui.evoPanel.activeSelf);
        Assert.Contains("GuiderText: You need at least 20 Diamonds to evolve a Pixel Monster!", Screen);
    }

    [Fact]
    public void S9_S10_WithoutDiamondsNeitherEvolutionNorTheDebrisCanBeReached()
    {
        g.Save("CharmanderLevel", 16);
        Start();
        // With no diamonds, the evolution and the panel refuse every way in. These prefs also
        // can't be set directly.
        Assert.Throws<InvalidOperationException>(() => g.Click("Manager", "CheckEvolution", "1"));
        g.Enter("Wizard");
        g.Wait(1.1f);
        Assert.Throws<InvalidOperationException>(() => g.Click("Manager", "CheckEvolution", "1"));
        Assert.Throws<InvalidOperationException>(() => g.Click("EvoPanel", "SetActive", "true"));
        g.Enter("Debris");
        Assert.Throws<InvalidOperationException>(() => g.Click("Debris", "V"));
        Assert.Throws<ArgumentException>(() => g.Set("BugCatcherBeat", "0"));
        Assert.Throws<ArgumentException>(() => g.Set("Debris1", "1"));
        g.Wait(8.1f);
        Assert.Equal(0, g.Funds("Diamonds"));
        Assert.Equal("Charmander", Player.Slot1);
        Assert.Equal("(none)", g.Pref("Debris1"));
        Assert.Equal("(none)", g.Pref("BugCatcherBeat"));
        Assert.True(g.Find("Debris").activeInHierarchy);
    }

    [Fact]
    public void S9_S10_WhileTheDebrisPanelHoldsThePlayerTheWizardIsOutOfReach()
    {
        g.Save("SIS.Funds.Diamonds", 20);
        g.Save("CharmanderLevel", 16);
        Start();
        g.Enter("Debris");
        // While the debris panel is open, the wizard and the grass can't be entered, and evolution
        // is refused.
        Assert.Throws<InvalidOperationException>(() => g.Enter("Wizard"));
        Assert.Throws<InvalidOperationException>(() => g.Stay("Grass", 1));
        g.Wait(1.5f);
        Assert.Throws<InvalidOperationException>(() => g.Click("Manager", "CheckEvolution", "1"));
        // Clearing the debris here spends all 20 diamonds and saves Debris1, so no evolution is
        // paid and Charmander stays in slot 1.
        g.Click("Debris", "V");
        g.Wait(9);
        Assert.Equal(0, g.Funds("Diamonds"));
        Assert.Equal("Charmander", Player.Slot1);
        Assert.Equal("1", g.Pref("Debris1"));
    }

    [Fact]
    public void S10_Extras()
    {
        g.Save("SIS.Funds.Diamonds", 20);
        Start();
        g.Enter("Assistant");
        Assert.Contains("Beat the first gym!", Screen);
        // With Badge1 saved, the assistant gives its line, the run button shows, and the assistant
        // is gone after 17 seconds.
        g.Save("Badge1", 1);
        g.Enter("Assistant");
        g.Wait(2.1f);
        Assert.Contains("GuiderText: Assistant : Here, Your mom", Screen);
        Assert.True(Ui.runButton.gameObject.activeSelf);
        g.Wait(17);
        Assert.Throws<ArgumentException>(() => g.Find("Assistant"));

        g.Enter("Debris");
        Assert.True(Ui.debrisPanel.activeSelf);
        Assert.True(Ui.debrisPanel.transform.Find("Popup/Yes").GetComponent<Button>().interactable);
        g.Click("Debris", "V");
        g.Wait(0.1f);
        Assert.Equal(0, g.Funds("Diamonds"));
        Assert.Equal("1", g.Pref("Debris1"));

        g.Enter("BikeShop");
        Assert.True(g.Get<CanvasHolder>("Canvas").BikeScreen.activeSelf);
        Within(() => Ui.ratePanel.SetActive(true)); // as the first badge shows it
        // The Rate button opens exactly one URL and saves Rated as 1.
        g.Click("Manager", "URLOpener", "Rate");
        Assert.Single(g.Engine.OpenedUrls);
        Assert.Equal("1", g.Pref("Rated"));
        g.Enter("BikeStand");
        Assert.Contains(g.Engine.Log, l => l.Contains("purchase of bike failed"));
        g.Enter("AdPrompt");
        g.Collide("Destroyer");
        // The ad prompt and the Destroyer collision each write an AdColony log line, two in total.
        // A second collision with WildMonster removes that object.
        Assert.Equal(2, g.Engine.Log.Count(l => l.StartsWith("AdColony")));
        g.Collide("Destroyer", "WildMonster");
        g.Wait(0.1f);
        Assert.Throws<ArgumentException>(() => g.Find("WildMonster"));
    }

    [Fact]
    public void S11_TheWorldMoves()
    {
        Start();
        Vector3 follower = g.Find("Follower").transform.position, runner = g.Find("Runner").transform.position;
        // Moving the player to (8, 0, 0) gives the follower and the chaser a target. After 2.1
        // seconds, both have moved toward larger X.
        Player.transform.position = new Vector3(8, 0, 0);
        g.Wait(2.1f);
        Assert.True(g.Find("Follower").transform.position.x > follower.x);
        Assert.True(g.Find("Chaser").transform.position.x > 0);
        Assert.NotEqual(runner, g.Find("Runner").transform.position);
        Assert.NotEqual(Quaternion.identity, g.Find("Windmill").transform.rotation);
        Assert.NotEqual(Quaternion.identity, g.Find("Fan").transform.rotation);
        Assert.NotEqual(Vector3.zero, g.Find("WildMonster").transform.position);
        Assert.True(g.Find("Villager").GetComponent<Animator>().GetBool("Walk"));
        Assert.True(g.Find("LampOn").activeSelf);
        Assert.False(g.Find("LampOff").activeSelf);
        Assert.True(g.Find("StreetLight").activeSelf);
        Assert.Throws<ArgumentException>(() => g.Find("Smoke"));
        Assert.InRange(g.Find("Splash").GetComponent<AudioSource>().pitch, 0.5f, 1.5f);
        Assert.Equal(1, g.Find("Icons").transform.childCount);
        Assert.Equal(0, g.Find("FadeImage").GetComponent<Image>().CurrentAlpha);
        Assert.InRange(g.Get<Scaler>("Scaler").cT.localScale.x, 0f, 0.5f);
        // The saved health change shows up in Slots.Slot1Health within 0.9 seconds, so the slot
        // reads its health from the prefs while the game runs.
        g.Save("CharmanderHealth", 12f);
        g.Wait(0.9f);
        Assert.Equal(12, Player.GetComponent<Slots>().Slot1Health);
        g.Collide("Bumper");
        Assert.NotEqual(Quaternion.identity, g.Find("Cart").transform.rotation);
    }
}
