/*
 * Builds the "Menu" scene in code. It first makes the shared persistent objects, then a "Menu"
 * object that carries MenuManager and MenuLanguage, and fills their fields with the screens, texts
 * and input field they read. Buttons are hooked to MenuManager methods by name, with their
 * arguments. The multiplayer, loading and third-episode panels and the skin panel start inactive,
 * and the skin panel is opened and closed by calling SetActive on it directly. Build.Fill runs
 * last, for the menu and the skin panel, after all the explicit assignments.
 */
using NiobiumStudios;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>The menu: MenuManager with MenuLanguage on the "Menu" object, the regular and multiplayer
        /// screens, the loading screen, the NoAds button, the skin panel (opened from the regular screen and closed by
        /// its own button; its Buy and Equip buttons wired to BuyPerson and EquipPerson) and the daily rewards.</summary>
        [Scene("Menu")]
        static void Menu()
        {
            // Creates PokemonStats and Ads only when no object of that type is found, so whichever
            // scene loads first makes them.
            Persistent();
            GameObject menu = Build.Obj("Menu", null, typeof(AudioSource), typeof(MenuManager), typeof(MenuLanguage));
            var mm = menu.GetComponent<MenuManager>();
            // The AudioSource handed to MenuManager is the one added to the same "Menu" object on
            // the line above.
            mm.a = menu.GetComponent<AudioSource>();
            mm.colorSpeed = 5;

            GameObject regular = Build.Obj("RegularScreen");
            mm.RegularScreen = regular;
            mm.goldText = Build.Add<Text>("Gold", regular);
            mm.diamondsTxt = Build.Add<Text>("Diamonds", regular);
            mm.InternetTxt = Build.Add<Text>("InternetTxt", regular);
            mm.nameText = Build.Add<InputField>("Name", regular);
            GameObject labels = Build.Obj("Labels", regular);
            var ml = menu.GetComponent<MenuLanguage>();
            // Every public field of MenuLanguage typed Text gets its own Text child under
            // "Labels", named after the field and found by reflection, so a new Text field on
            // MenuLanguage gets a label with no change here.
            foreach (var f in typeof(MenuLanguage).GetFields())
                if (f.FieldType == typeof(Text)) f.SetValue(ml, Build.Add<Text>(f.Name, labels));

            mm.MultiplayerScreen = Build.Obj("MultiplayerScreen");
            // Starts inactive. The MultiplayerscreenToggle buttons on the regular screen and on
            // this screen's own Back button are what switch it.
            mm.MultiplayerScreen.SetActive(false);
            mm.LoadingScreen = Build.Obj("LoadingScreen", null, typeof(LoadingScreen));
            mm.LoadingScreen.SetActive(false);
            mm.ThirdEpPanel = Build.Obj("ThirdEpPanel");
            Build.Add<Text>("ThirdEpText", mm.ThirdEpPanel);
            mm.ThirdEpPanel.SetActive(false);
            mm.blk = Build.Add<Image>("Black");
            mm.blk.color = Color.black;
            // The NoAds button has a null parent, so it sits outside the regular screen, and it
            // passes "noads" to the same Buy handler the shop buttons use.
            Build.Wire(Btn("NoAds", null), mm, "Buy", "noads");

            // The screens' buttons and the name field, wired as in the inspector: languages, episodes, modes, settings,
            // ads and the shop (the currency packs and legendaries that the menu's purchase handler answers).
            for (int i = 0; i < 4; i++) Build.Wire(Btn("Episode" + i, regular), mm, "CScene", i);
            // Each of these buttons is named after the MenuManager method it calls, and none of
            // them passes an argument.
            foreach (string call in new[] { "LoadScene", "TurnOn", "Tutorial", "LoadCrafting", "CheckBattleBought", "MultiplayerscreenToggle", "Achievements", "Open", "Rect" })
                Build.Wire(Btn(call, regular), mm, call);
            // Runs for i = 1 and 2 only. The ad buttons are shifted by one, so they are named Ad2
            // and Ad3 and pass 2 and 3 to RequestAd.
            foreach (int i in new[] { 1, 2 })
            {
                Build.Wire(Btn("Language" + i, regular), mm, "ChangeLanguage", i);
                Build.Wire(Btn("Peace" + i, regular), mm, "Peace", i);
                Build.Wire(Btn("FrameRate" + i, regular), mm, "FrameRate", i);
                Build.Wire(Btn("CurrencyPanel" + i, regular), mm, "ChangeCurrencyPanel", i);
                Build.Wire(Btn("Ad" + (i + 1), regular), mm, "RequestAd", i + 1);
            }
            // Each shop button is named by its product id and passes that same id to Buy, so the
            // button name and the id always match.
            foreach (string id in new[] { "gold150_", "gold450_", "gold800", "gold1650", "gold3300", "d50", "d160", "d260", "d530", "d1500", "zapdos_", "articuno_", "moltres_", "mew_" })
                Build.Wire(Btn(id, regular), mm, "Buy", id);
            Build.Wire(Btn("Back", mm.MultiplayerScreen), mm, "MultiplayerscreenToggle");
            Build.Wire(mm.nameText, mm, "OnEdit2");

            GameObject skins = Build.Obj("SkinPanel", null, typeof(SkinPanel));
            var sp = skins.GetComponent<SkinPanel>();
            sp.PriceText = Build.Add<Text>("PriceText", skins);
            // PriceText's object gets its own Animator.
            sp.PriceText.gameObject.AddComponent<Animator>();
            sp.BuyButton = Build.Wire(Btn("BuyButton", skins), sp, "BuyPerson");
            sp.EquipButton = Build.Wire(Btn("EquipButton", skins), sp, "EquipPerson");
            foreach (string skin in new[] { "Red", "Gary", "Oak", "Brock", "Anna", "Dude1" })
                Build.Wire(Btn(skin, skins), sp, "ChangeCharacter", skin);
            skins.SetActive(false);
            // The skin panel has no opener of its own: Skins calls SetActive(true) on the panel
            // object and CloseSkins calls SetActive(false).
            Build.Wire(Btn("Skins", regular), skins, "SetActive", true);
            Build.Wire(Btn("CloseSkins", skins), skins, "SetActive", false);

            GameObject daily = Build.Obj("DailyRewards", null, typeof(DailyRewards));
            // DailyRewards lives on its own root object, and its Claim button calls ClaimPrize.
            Build.Wire(Btn("Claim", daily), daily.GetComponent<DailyRewards>(), "ClaimPrize");
            Build.Fill(menu);
            Build.Fill(skins);
        }
    }
}
