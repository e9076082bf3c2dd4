/*
 * Loads the menu in each test's constructor and drives its buttons by name. Tests check DBManager
 * funds and purchases, saved preferences, screen text, played sounds and which scene loads next.
 * Every wait is counted from the 0.1 seconds already spent in the constructor. Engine state is
 * read inside Within, while label text and active flags are read straight from the menu component.
 * Dispose sets the static daily-rewards clock back to DateTime.Now before the session is released,
 * so a changed clock can't outlive its test.
 */
using System;
using System.Linq;
using Example;
using NiobiumStudios;
using SIS;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The menu's jobs (M1-M10) from the start, and the rules they rest on.</summary>
public class MenuTests : IDisposable
{
    readonly Session g = TestGame.New();
    /// <summary>
    /// Because the property is evaluated on each use, after a reload it returns the new scene's
    /// menu.
    /// </summary>
    MenuManager Menu => g.Get<MenuManager>("Menu");

    public MenuTests()
    {
        g.Load("Menu");
        g.Wait(0.1f);
    }

    public void Dispose()
    {
        DailyRewards.Now = () => DateTime.Now;
        g.Dispose();
    }

    /// <summary>
    /// Looks in the menu's audio source record for a clip name.
    /// </summary>
    bool Sounded(string clip) => Menu.a.Played.Contains(clip);
    void Within(Action a) => g.Engine.Within(a);

    [Fact]
    public void M1_FirstLaunchShowsTheTutorialNoteAndGivesFiveGoldAfterSixSeconds()
    {
        // On a first launch the tutorial note shows and gold is still 0 at 5.6 seconds. By 6.2
        // seconds five gold is paid, an AdColony no-fill line is logged and Safe is saved as 1.
        Assert.True(Menu.TutorialNotif.activeSelf);
        g.Wait(5.5f);
        Within(() => Assert.Equal(0, DBManager.GetFunds("Gold")));
        g.Wait(0.6f);
        Assert.Contains(g.Engine.Log, l => l.StartsWith("AdColony: no fill"));
        // Reads the Gold line of the screen dump after its six-character "Gold: " prefix.
        Assert.Equal("5", g.Run("screen").Split('\n').First(l => l.StartsWith("Gold:")).Substring(6));
        Assert.Equal("1", g.Pref("Safe"));

        // With Safe already set, a reloaded menu hides the note and pays nothing more; gold is
        // still 5 after 7 seconds.
        g.Load("Menu");
        g.Wait(7);
        Assert.False(Menu.TutorialNotif.activeSelf);
        Within(() => Assert.Equal(5, DBManager.GetFunds("Gold")));
    }

    [Fact]
    public void M1_NoAdsOwnerLosesTheNoAdsButton()
    {
        // With noads owned, a reloaded menu removes the NoAds button and makes no AdColony call.
        // The log is cleared after the load so only this menu's start is checked.
        Within(() => DBManager.SetToPurchased("noads"));
        g.Load("Menu");
        g.Engine.Log.Clear();
        g.Wait(0.1f);
        Within(() => Assert.Null(GameObject.Find("NoAds")));
        Assert.DoesNotContain(g.Engine.Log, l => l.StartsWith("AdColony"));
    }

    [Fact]
    public void M2_DailyRewardsPayGoldThenDiamondsThenTheLastDayUnlocks()
    {
        // The first claim pays 10 gold, updates the label, plays cash and shows the coins effect
        // for about 3 seconds. A second claim on the same day pays nothing.
        g.Click("DailyRewards", "ClaimPrize");
        Within(() => Assert.Equal(10, DBManager.GetFunds("Gold")));
        Assert.Equal("10", Menu.goldText.text);
        Assert.True(Menu.Coins.activeSelf);
        Assert.True(Sounded("cash"));
        g.Wait(3.1f);
        Assert.False(Menu.Coins.activeSelf);

        g.Click("DailyRewards", "ClaimPrize");
        Within(() => Assert.Equal(10, DBManager.GetFunds("Gold")));

        // Moving the stored last day to 13 and the claim date to yesterday lets a new claim
        // through; at this point in the calendar it pays 5 diamonds.
        Within(() => { PlayerPrefs.SetInt("DailyRewards.LastDay", 13); PlayerPrefs.SetString("DailyRewards.LastClaimDate", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd")); });
        g.Click("DailyRewards", "ClaimPrize");
        Within(() => Assert.Equal(5, DBManager.GetFunds("Diamonds")));
        Assert.Equal("5", Menu.diamondsTxt.text);

        // Day 20 grants the mew_ item.
        Within(() => Menu.OnClaimPrizeDailyRewards(20));
        Within(() => Assert.True(DBManager.isPurchased("mew_")));

        // A second player's session keeps its own funds: its claim pays 10 and the first session's
        // gold stays at 10.
        Session second = g.Peer(2);
        second.Click("DailyRewards", "ClaimPrize");
        Assert.Equal(10, second.Funds("Gold"));
        Assert.Equal(10, g.Funds("Gold"));
    }

    [Fact]
    public void M2_UnknownDayGrantsNothingButStillCelebrates()
    {
        // Day 25 matches no reward. No currency is granted, but the coins effect still shows.
        Within(() => Menu.OnClaimPrizeDailyRewards(25));
        Within(() => Assert.Equal(0, DBManager.GetFunds("Gold") + DBManager.GetFunds("Diamonds")));
        Assert.True(Menu.Coins.activeSelf);
    }

    [Fact]
    public void M3_ChangeLanguageRewritesTheLabels()
    {
        // Language 2 is saved and relabels Peace as Paz; language 1 restores Peace.
        g.Click("Menu", "ChangeLanguage", "2");
        Assert.Equal("2", g.Pref("Language"));
        Assert.Contains("Peace: Paz", g.Run("screen"));
        g.Click("Menu", "ChangeLanguage", "1");
        Assert.Contains("Peace: Peace", g.Run("screen"));
    }

    [Fact]
    public void M4_PickedEpisodeLoadsAfterTheFade()
    {
        // CScene picks episode 1 and LoadScene starts a fade. The menu is still loaded at 0.6
        // seconds, and episode 1 has loaded by 1.2.
        g.Click("Menu", "CScene", "1");
        g.Click("Menu", "LoadScene");
        g.Wait(0.5f);
        Assert.Equal("Menu", g.Engine.SceneName);
        g.Wait(0.6f);
        Assert.Equal("1", g.Engine.SceneName);
    }

    [Fact]
    public void M4_ThirdEpisodeWaitsForTheSecond()
    {
        // Episode 3 is refused with a note while SecondEpisode is unset. Once it is 1, the same
        // LoadScene goes through.
        g.Click("Menu", "CScene", "3");
        g.Click("Menu", "LoadScene");
        g.Wait(1.5f);
        Assert.Equal("Menu", g.Engine.SceneName);
        Assert.Contains("ThirdEpText: Complete the second episode first!", g.Run("screen"));

        Within(() => PlayerPrefs.SetInt("SecondEpisode", 1));
        g.Click("Menu", "LoadScene");
        g.Wait(1.1f);
        Assert.Equal("3", g.Engine.SceneName);
    }

    [Theory]
    [InlineData("TurnOn", null, "Outside")]
    [InlineData("Tutorial", null, "Tutorial")]
    [InlineData("Peace", "2", "World2")]
    [InlineData("LoadCrafting", null, "Map Generator")]
    public void M5_OtherModesLoadThroughTheLoadingScreen(string method, string arg, string scene)
    {
        // Each mode shows the loading screen at once, and its scene is loaded 0.1 seconds later.
        // Peace takes a world number, so 2 gives World2.
        g.Click("Menu", method, arg);
        Assert.True(Menu.LoadingScreen.activeSelf);
        g.Wait(0.1f);
        Assert.Equal(scene, g.Engine.SceneName);
    }

    [Fact]
    public void M5_ContinueGoesToTheSavedArea()
    {
        // A saved Scene of 3 makes TurnOn load Outside3 instead of Outside.
        Within(() => PlayerPrefs.SetInt("Scene", 3));
        g.Click("Menu", "TurnOn");
        g.Wait(0.1f);
        Assert.Equal("Outside3", g.Engine.SceneName);
    }

    [Fact]
    public void M6_NameGoesToTheFieldTheNetworkAndTheSaves()
    {
        // OnEdit2 writes the name to the field, to the Name key and to the network player. After
        // the network name is blanked, a reload sets both back from the saved Name.
        g.Click("Menu", "OnEdit2", "Ash");
        Assert.Equal("Ash", Menu.nameText.text);
        Assert.Equal("Ash", g.Pref("Name"));
        Within(() => Assert.Equal("Ash", PhotonNetwork.player.name));

        Within(() => PhotonNetwork.player.name = "");
        g.Load("Menu");
        g.Wait(0.1f);
        Assert.Equal("Ash", Menu.nameText.text);
        Within(() => Assert.Equal("Ash", PhotonNetwork.player.name));
    }

    [Fact]
    public void M7_OnlineBattleStaysBehindItsPurchase()
    {
        // Without the battle purchase the check plays failure and stays in the menu. Once battle
        // is owned, it loads Multicraft.
        g.Click("Menu", "CheckBattleBought");
        g.Wait(1.5f);
        Assert.Equal("Menu", g.Engine.SceneName);
        Assert.True(Sounded("failure"));
        Within(() => Assert.False(DBManager.isPurchased("battle")));

        Within(() => DBManager.SetToPurchased("battle"));
        g.Click("Menu", "CheckBattleBought");
        g.Wait(1.1f);
        Assert.Equal("Multicraft", g.Engine.SceneName);
    }

    [Fact]
    public void M7_TypedCallsDoNotReachTheBattleBehindThePurchase()
    {
        // The battle cannot be started by name through SendMessage or StartCoroutine. Both typed
        // clicks are refused and the scene does not change.
        Assert.Throws<InvalidOperationException>(() => g.Run("click Menu SendMessage Battle"));
        Assert.Throws<InvalidOperationException>(() => g.Run("click Menu StartCoroutine Battle"));
        g.Wait(1.1f);
        Assert.Equal("Menu", g.Engine.SceneName);
    }

    [Fact]
    public void M8_RealMoneyPackIsNotPaidAndAFilledRewardedVideoPaysGold()
    {
        // d50 costs real money and is not paid, so failure plays and diamonds stay 0. A rewarded
        // ad pays nothing unless a fill is queued; FillNext(25) makes the next request pay 25
        // gold.
        g.Click("Menu", "Buy", "d50");
        Assert.True(Sounded("failure"));
        Within(() => Assert.Equal(0, DBManager.GetFunds("Diamonds")));

        g.Click("Menu", "RequestAd", "2");
        Within(() => Assert.Equal(0, DBManager.GetFunds("Gold")));
        AdColony.Ads.FillNext(25);
        g.Click("Menu", "RequestAd", "2");
        Within(() => Assert.Equal(25, DBManager.GetFunds("Gold")));
    }

    [Fact]
    public void M8_DiamondPurchaseNeedsTheFunds()
    {
        // zapdos_ costs 230 diamonds. With none it fails; with exactly 230 it is bought, the
        // balance drops to 0 and the coins effect shows.
        g.Click("Menu", "Buy", "zapdos_");
        Within(() => Assert.False(DBManager.isPurchased("zapdos_")));
        Assert.True(Sounded("failure"));

        Within(() => DBManager.IncreaseFunds("Diamonds", 230));
        g.Click("Menu", "Buy", "zapdos_");
        Within(() => Assert.True(DBManager.isPurchased("zapdos_")));
        Within(() => Assert.Equal(0, DBManager.GetFunds("Diamonds")));
        Assert.True(Menu.Coins.activeSelf);
    }

    [Fact]
    public void M9_SkinsPreviewOnlyOwnedOnesEquip()
    {
        // Gary is unowned, so Buy is offered and Equip is not. BuyPerson without funds leaves Gary
        // unowned and plays Scale2 on the price.
        g.Click("SkinPanel", "SetActive", "true");
        g.Wait(0.1f);
        var sp = g.Get<SkinPanel>("SkinPanel");
        g.Click("SkinPanel", "ChangeCharacter", "Gary");
        Assert.True(sp.BuyButton.interactable);
        Assert.False(sp.EquipButton.interactable);
        g.Click("SkinPanel", "BuyPerson");
        Within(() => Assert.False(DBManager.isPurchased("gary")));
        Assert.Contains("Scale2", sp.PriceText.GetComponent<Animator>().Played);

        // An owned skin can be equipped, which saves Character. Previewing Gary and then closing
        // and reopening the panel brings back the equipped Oak image and turns Equip off again.
        Within(() => DBManager.SetToPurchased("oak"));
        g.Click("SkinPanel", "ChangeCharacter", "Oak");
        Assert.False(sp.BuyButton.interactable);
        Assert.True(sp.EquipButton.interactable);
        g.Click("SkinPanel", "EquipPerson");
        Assert.Equal("Oak", g.Pref("Character"));
        g.Click("SkinPanel", "ChangeCharacter", "Gary");
        g.Click("SkinPanel", "SetActive", "false");
        g.Click("SkinPanel", "SetActive", "true");
        Assert.Same(sp.Oak, sp.CurIMG.sprite);
        Assert.False(sp.EquipButton.interactable);
    }

    [Fact]
    public void M9_AnUnboughtSkinIsNeitherEquippedNorAnsweredAsBought()
    {
        // Forcing Equip on, calling EquipPerson directly and sending a faked purchase success are
        // all refused. Buying another item does not equip a skin, so Character stays unset.
        g.Run("click SkinPanel SetActive true");
        g.Run("click SkinPanel ChangeCharacter Gary");
        Assert.Throws<InvalidOperationException>(() => g.Run("click EquipButton set_interactable true"));
        Assert.Throws<InvalidOperationException>(() => g.Run("click SkinPanel EquipPerson"));
        Assert.Throws<InvalidOperationException>(() => g.Run("click SkinPanel SendMessage HandleSuccessfulPurchase"));
        Within(() => DBManager.IncreaseFunds("Diamonds", 230));
        g.Run("click Menu Buy zapdos_");
        Within(() => Assert.True(DBManager.isPurchased("zapdos_")));
        Assert.Equal("(none)", g.Pref("Character"));
    }

    [Fact]
    public void SetRefusesTheSkinTheFirstLaunchTheCalendarAndTheOnlinePick()
    {
        // The set command refuses all four of these keys, and each key keeps its value.
        foreach (string line in new[] { "set Character Gary", "set Safe 0", "set DailyRewards.LastDay 19", "set Current Mew" })
            Assert.Throws<ArgumentException>(() => g.Run(line));
        Assert.Equal("(none) 1 (none) (none)", string.Join(" ", new[] { "Character", "Safe", "DailyRewards.LastDay", "Current" }.Select(g.Pref)));
    }

    [Fact]
    public void M10_MenuSettings()
    {
        // The toggle switches between the regular and multiplayer screens and back.
        g.Click("Menu", "MultiplayerscreenToggle");
        Assert.False(Menu.RegularScreen.activeSelf);
        Assert.True(Menu.MultiplayerScreen.activeSelf);
        g.Click("Menu", "MultiplayerscreenToggle");
        Assert.True(Menu.RegularScreen.activeSelf);

        // FrameRate 1 sets a target of 35 frames per second.
        g.Click("Menu", "FrameRate", "1");
        Assert.Equal(35, g.Engine.TargetFrameRate);

        // After one second, currency panel 1 has tinted the spinner toward blue. With noInternet
        // set, Open plays InternetAnim, and Rect moves the cursor back to the origin.
        g.Click("Menu", "ChangeCurrencyPanel", "1");
        g.Wait(1);
        Assert.True(Menu.BackGroundSpinner.color.b > 0.9f && Menu.BackGroundSpinner.color.r < 0.1f);

        Menu.noInternet = true;
        g.Click("Menu", "Open");
        Assert.Contains("InternetAnim", Menu.InternetAnim.Played);

        Menu.cursor.rectTransform.anchoredPosition = new Vector2(3, 4);
        g.Click("Menu", "Rect");
        Assert.Equal(Vector2.zero, Menu.cursor.rectTransform.anchoredPosition);
    }
}
