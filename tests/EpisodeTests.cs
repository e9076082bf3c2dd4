/*
 * Drives each story scene through its own game session. A test loads a scene, advances simulated
 * time, taps or clicks named objects and enters triggers, then checks screen text, saved
 * preferences and which scene is loaded. xUnit builds one class instance per test, so every test
 * gets a new session and Dispose releases it afterwards. Waits add up along a scene's timeline, so
 * each check depends on every wait before it. The Starter helper writes the save keys inside the
 * engine before a scene loads, because the scenes read them when they start.
 */
using System;
using System.IO;
using System.Linq;
using Example;
using SIS;
using UnitySampleAssets.ImageEffects;
using UnityEngine;
using Xunit;

/// <summary>The tutorial's, the episodes' and the other scenes' jobs (T1-T7) from the start, and the rules they
/// rest on.</summary>
public class EpisodeTests : IDisposable
{
    /// <summary>
    /// Every helper and test below acts on this one session.
    /// </summary>
    readonly Session g = TestGame.New();

    public void Dispose() => g.Dispose();

    /// <summary>
    /// In these tests, Unity's static APIs such as PlayerPrefs, Time and GameObject.Find are always
    /// reached through this call, which runs them inside the engine.
    /// </summary>
    void Within(Action a) => g.Engine.Within(a);
    /// <summary>
    /// Writes the save a finished tutorial leaves: Slot1 holds the starter's name, and a positive
    /// level is stored under the name plus Level. For example, Starter("Charmander", 50) writes
    /// CharmanderLevel = 50. A level of 0 writes no level key.
    /// </summary>
    void Starter(string name, int level = 0) => Within(() =>
    {
        PlayerPrefs.SetString("Slot1", name);
        if (level > 0) PlayerPrefs.SetInt(name + "Level", level);
    });
    /// <summary>
    /// Only a whole screen line counts as a match, so a partial line never matches. Each line reads
    /// as an object name, a colon and that object's text.
    /// </summary>
    bool Shows(string line) => g.Screen().Split('\n').Contains(line);

    [Fact]
    public void T1_ProfessorSpeaksThenTheClickedStarterIsSavedAndTheMenuLoads()
    {
        g.Load("Tutorial");
        // At 5.1 seconds the professor's first line is up. The next 32 seconds run the rest of the
        // speech until the pick prompt is active.
        g.Wait(5.1f);
        Assert.True(Shows("Text: Welcome to this world filled with monsters!"));
        g.Wait(32);
        Assert.True(g.Find("PickText").activeSelf);
        // The pick is saved within 0.1 seconds: Slot1 holds the name and Completed is 1.
        g.Tap("Charmander");
        g.Wait(0.1f);
        Assert.Equal("Charmander", g.Pref("Slot1"));
        Assert.Equal("1", g.Pref("Completed"));
        g.Wait(2.5f);
        Assert.True(Shows("Text: A magnificant world lies ahead of you! Good luck and have fun!"));
        // The menu is loaded 12.6 seconds after the pick (0.1 + 2.5 + 10).
        g.Wait(10);
        Assert.Equal("Menu", g.Engine.SceneName);
    }

    [Fact]
    public void T1_OnlyAStarterIsPickedAndASecondPickKeepsTheFirst()
    {
        g.Load("Tutorial");
        // Tapping the professor is not a pick, so Slot1 stays unset and reads as (none).
        g.Tap("Oak");
        g.Wait(0.1f);
        Assert.Equal("(none)", g.Pref("Slot1"));

        g.Tap("Bulbasaur");
        g.Wait(0.1f);
        // A second tap does not replace the first pick. Bulbasaur is still saved 12.7 seconds
        // later (0.1 + 0.1 + 12.5), when the menu has loaded.
        g.Tap("Squirtle");
        g.Wait(0.1f);
        Assert.Equal("Bulbasaur", g.Pref("Slot1"));
        g.Wait(12.5f);
        Assert.Equal("Bulbasaur", g.Pref("Slot1"));
        Assert.Equal("Menu", g.Engine.SceneName);
    }

    [Fact]
    public void T2_LookThrowFollowAndChooseThenTheGiftAndTheMenu()
    {
        g.Load("New");
        g.Wait(9);
        Assert.True(Shows("script: Professor: ...our world is inhabited with many pixelmon!"));
        // By 25 seconds the throw button is active. Continue2 is sent through SendMessage, just as
        // that button sends it.
        g.Wait(16);
        var na = g.Get<NewAnim>("NewAnim");
        Assert.True(na.pixlballBttn.activeSelf);

        g.Click("NewAnim", "SendMessage", "Continue2");
        g.Wait(17);
        Assert.True(Shows("script: Alright! Now follow me.."));
        Assert.True(na.ball3.activeSelf);
        Assert.True(g.Get<FirstPersonController>("Player").canWalk);

        // About 4.5 seconds after BallsTrigger is entered, the choice screen shows. Choose is
        // clicked on the Player object, which saves the starter at once.
        g.Enter("BallsTrigger");
        g.Wait(4.5f);
        Assert.True(na.uichar.activeSelf);
        g.Click("Player", "Choose", "Charmander");
        g.Wait(0.5f);
        Assert.Equal("Charmander", g.Pref("Slot1"));
        Assert.True(Shows("script: Professor : Consider that pixelmon my gift to you..."));
        // The gift line is followed by the menu 29 seconds later.
        g.Wait(29);
        Assert.Equal("Menu", g.Engine.SceneName);
    }

    [Theory]
    [InlineData(50, 1, 2.1f, "Rival : Hmph! You wont be lucky next time...")]
    [InlineData(1, 2, 3.6f, "Rival : Hah! You're no competition...")]
    public void T3_IntroChaseAndTheScriptedBattleEndInTheMenu(int level, int turns, float lastWait, string rivalLine)
    {
        // With level 50, one Scratch ends the battle in 2.1 seconds and the XP line shows +210.
        // With level 1, two turns of 3.6 seconds each are needed and no XP line shows.
        Starter("Charmander", level);
        g.Load("1");
        g.Wait(13.5f);
        Assert.True(g.Find("Player").activeSelf);
        g.Enter("RivalTrigger");
        g.Wait(4.2f);
        Assert.True(Shows("CC: Rival : Let's see what you got!"));
        g.Enter("Gary");
        g.Wait(7.2f);
        Assert.True(Shows("Move1: Scratch"));
        Assert.True(g.Find("RivalSquirtle").activeSelf);

        // Every turn except the last waits 3.6 seconds for the rival's reply. The last turn waits
        // lastWait so the closing rival line is on screen when it is checked. With turns = 2 that
        // is 3.6 then 3.6.
        for (int i = 1; i <= turns; i++)
        {
            g.Click("One", "UseMove", "1");
            g.Wait(i < turns ? 3.6f : lastWait);
        }
        Assert.True(Shows("bttleTxt: " + rivalLine));
        // The XP line appears only in the row where the player wins, which is level 50.
        Assert.Equal(level == 50, Shows("XPText: +210"));
        g.Wait(4.5f);
        Assert.Equal("Menu", g.Engine.SceneName);
    }

    [Fact]
    public void T2_T3_AStepOrMoveWhoseButtonIsHiddenIsRefused()
    {
        g.Load("New");
        g.Wait(1);
        // One second into the intro neither button is active. Both clicks are refused with
        // InvalidOperationException and nothing is saved.
        Assert.Throws<InvalidOperationException>(() => g.Click("NewAnim", "SendMessage", "Continue2"));
        Assert.Throws<InvalidOperationException>(() => g.Click("Player", "Choose", "Charmander"));
        Assert.Equal("(none)", g.Pref("Slot1"));

        Starter("Charmander");
        g.Load("1");
        g.Wait(13.5f);
        g.Enter("RivalTrigger");
        g.Wait(4.2f);
        // The move button is refused before Gary's trigger has started the battle.
        Assert.Throws<InvalidOperationException>(() => g.Click("One", "UseMove", "1"));
        g.Enter("Gary");
        g.Wait(7.2f);
        // After one move the button is refused at once and again 3 seconds later. The rival's
        // health read right after the first move is unchanged, so a refused click deals no damage.
        g.Click("One", "UseMove", "1");
        float rival = g.Get<One>("One").Stat_.CurrentVal_E;
        Assert.Throws<InvalidOperationException>(() => g.Click("One", "UseMove", "1"));
        g.Wait(3);
        Assert.Throws<InvalidOperationException>(() => g.Click("One", "UseMove", "1"));
        Assert.Equal(rival, g.Get<One>("One").Stat_.CurrentVal_E);
    }

    [Fact]
    public void T4_PanelOpenedAndClosedThenFinishUnlocksTheThirdEpisode()
    {
        Starter("Squirtle");
        g.Load("2");
        g.Wait(0.1f);
        Assert.True(g.Find("Squirtle").activeSelf);
        // Entering SignInTrigger sets the direction text at once, with no wait.
        g.Enter("SignInTrigger");
        Assert.True(Shows("DirectionText: Talk to the Professor."));
        g.Enter("ProfessorTrigger");
        g.Wait(18.2f);
        Assert.True(g.Find("tap").activeSelf);
        // The panel is opened, then closed 0.1 seconds later.
        g.Click("Two", "TogglePanel");
        g.Wait(0.1f);
        g.Click("Two", "TogglePanel");
        g.Wait(23.5f);
        // EndTrigger saves SecondEpisode as 1 at once, and the menu follows about a second later.
        g.Enter("EndTrigger");
        Assert.Equal("1", g.Pref("SecondEpisode"));
        g.Wait(1.1f);
        Assert.Equal("Menu", g.Engine.SceneName);
    }

    [Fact]
    public void T4_FinishWaitsUntilThePanelWasOpenedAndClosed()
    {
        // The panel here is only opened, never closed. EndTrigger then leaves SecondEpisode unset
        // and scene 2 stays loaded.
        g.Load("2");
        g.Wait(0.1f);
        g.Enter("SignInTrigger");
        g.Enter("ProfessorTrigger");
        g.Wait(18.2f);
        g.Click("Two", "TogglePanel");
        g.Wait(30);
        g.Enter("EndTrigger");
        g.Wait(1.1f);
        Assert.Equal("(none)", g.Pref("SecondEpisode"));
        Assert.Equal("2", g.Engine.SceneName);
    }

    [Fact]
    public void T5_TipsGirlThiefBattleRewardCenterHealPauseAndQuit()
    {
        Starter("Charmander", 30);
        g.Load("3");
        // The first tip is up at 3.1 seconds and the tap prompt 15.5 seconds later. Finish removes
        // InfoPanel, so Find throws ArgumentException for it, and shows the joystick.
        g.Wait(3.1f);
        Assert.True(Shows("TipTxt: Gold: Used as currency"));
        g.Wait(15.5f);
        Assert.True(Shows("TapText: Tap Anywhere to Continue.."));
        g.Click("Three", "Finish");
        g.Wait(0.1f);
        Assert.True(g.Find("Stick").activeSelf);
        Assert.Throws<ArgumentException>(() => g.Find("InfoPanel"));

        // Before the girl has been spoken to, entering HumanTR brings up no fight preview. After
        // her lines, the same trigger leads into the battle 11.6 seconds later.
        g.Enter("HumanTR");
        g.Wait(0.1f);
        Assert.False(g.Find("FightPreview").activeSelf);
        g.Enter("LittleGirl");
        g.Wait(4.1f);
        Assert.True(Shows("cc: Girl : That mean guy over there took my green potion!"));
        g.Wait(4.5f);
        g.Enter("HumanTR");
        g.Wait(11.6f);
        Assert.True(g.Find("BattlePanel").activeSelf);
        // The enemy bar starts full, at 1.
        Assert.Equal(1f, g.Get<MoveList>("FightScene").Stat_.bar_enemy.content.fillAmount);

        // At level 30 one Fight click wins. The thief's line comes 3.1 seconds later, and 4.1
        // seconds after that the fight scene is gone and the player is back.
        g.Click("BattlePanel", "Fight", "1");
        g.Wait(3.1f);
        Assert.True(Shows("bttleTxt: Guy : Darn it! Alright..."));
        g.Wait(4.1f);
        Assert.False(g.Find("FightScene").activeSelf);
        Assert.True(g.Find("Player").activeSelf);
        // 9.1 seconds after the player returns to the girl, green25 reads 25 and twentyFive is
        // active.
        g.Enter("LittleGirl");
        g.Wait(9.1f);
        Assert.True(Shows("green25: 25"));
        Assert.True(g.Find("twentyFive").activeSelf);

        // Each door moves the player onto a marker object within 1.1 seconds: CenterDoor to
        // CenterSpot, CenterExit to CenterReturn.
        g.Enter("CenterDoor");
        g.Wait(1.1f);
        Assert.Equal(g.Find("CenterSpot").transform.position, g.Find("Player").transform.position);
        // The nurse fills the health bar to 1 within 4.1 seconds; her closing line follows 4.3
        // seconds later.
        g.Enter("Nurse");
        g.Wait(4.1f);
        Assert.Equal(1f, g.Get<Three>("Three").healthbar.fillAmount);
        g.Wait(4.3f);
        Assert.True(Shows("cc: Nurse : Your pixelmon are now fully healed!"));
        g.Wait(2.8f);
        g.Enter("CenterExit");
        g.Wait(1.1f);
        Assert.Equal(g.Find("CenterReturn").transform.position, g.Find("Player").transform.position);

        // Pause sets timeScale to 0, which is read inside the engine. Quit reaches the menu 1.1
        // seconds later.
        g.Click("Three", "Pause");
        Within(() => Assert.Equal(0f, Time.timeScale));
        g.Click("Three", "SendMessage", "Quit");
        g.Wait(1.1f);
        Assert.Equal("Menu", g.Engine.SceneName);
    }

    [Fact]
    public void T6_PromoTimelinesRun()
    {
        // Movie1 runs on time alone: lines appear at 8.1 and 25.1 seconds and endTxt2 at 36.1.
        g.Load("Movie1");
        g.Wait(8.1f);
        Assert.True(Shows("txt2: Battle other pixel monsters!"));
        g.Wait(17);
        Assert.True(Shows("bttleTxt: ... and earn badges!"));
        Assert.True(Shows("Text: You earned the Rock Badge!"));
        g.Wait(11);
        Assert.True(g.Find("endTxt2").activeSelf);

        // Loading ScreenOne in the same session replaces Movie1. After 6 seconds Guy has moved
        // past z = 4.
        g.Load("ScreenOne");
        g.Wait(6);
        GameObject guy = g.Find("Guy");
        Assert.True(guy.activeSelf);
        Assert.True(guy.transform.position.z > 4);

        g.Load("SpawnStart");
        g.Wait(4.5f);
        // After 4.5 seconds SpawnStart has made five clones, Spawn1(Clone) to Spawn5(Clone).
        Within(() => Assert.Equal(5, Enumerable.Range(1, 5).Count(i => GameObject.Find("Spawn" + i + "(Clone)") != null)));
    }

    [Fact]
    public void T7_CraftThrowAndUnpaidPurchases()
    {
        g.Load("Map Generator");
        g.Wait(0.1f);
        // With no remote settings file, pxAmount reads False.
        Assert.True(Shows("pxAmount: False"));
        g.Click("lol", "craft");
        Within(() => Assert.Equal(new Vector3(1, 1, 0), GameObject.Find("Cube(Clone)").transform.position));
        // After two throws, amount reads 8.
        g.Click("lol", "Throw");
        g.Click("lol", "Throw");
        Assert.Equal(8, g.Get<lol>("lol").amount);

        // None of these three purchases is paid here. Both currencies stay at 0, premium stays
        // unowned and Bloom on the camera stays off.
        g.Click("lol", "Gold");
        g.Click("lol", "Drape");
        g.Click("lol", "Premium");
        Within(() => Assert.Equal(0, DBManager.GetFunds("Gold") + DBManager.GetFunds("Diamonds")));
        Within(() => Assert.False(DBManager.isPurchased("premium")));
        Assert.False(g.Get<Bloom>("Main Camera").enabled);

        // A second session gets its own save folder under the temp directory, named by a new GUID
        // so runs never share it. A RemoteSettings.txt with VersionBool=true in that folder turns
        // pxAmount to True.
        string saves = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(saves);
        File.WriteAllText(Path.Combine(saves, "RemoteSettings.txt"), "VersionBool=true");
        using Session set = new Session(saves);
        set.Load("Map Generator");
        set.Wait(0.1f);
        Assert.Contains("pxAmount: True", set.Screen());
    }
}
