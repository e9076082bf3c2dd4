using NiobiumStudios;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>The menu: MenuManager with MenuLanguage on the "Menu" object, the regular and multiplayer
        /// screens, the loading screen, the NoAds button, the skin panel (opened from the regular screen; its Buy and Equip
        /// buttons wired to BuyPerson and EquipPerson) and the daily rewards.</summary>
        [Scene("Menu")]
        static void Menu()
        {
            Persistent();
            GameObject menu = Build.Obj("Menu", null, typeof(AudioSource), typeof(MenuManager), typeof(MenuLanguage));
            var mm = menu.GetComponent<MenuManager>();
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
            foreach (var f in typeof(MenuLanguage).GetFields())
                if (f.FieldType == typeof(Text)) f.SetValue(ml, Build.Add<Text>(f.Name, labels));

            mm.MultiplayerScreen = Build.Obj("MultiplayerScreen");
            mm.MultiplayerScreen.SetActive(false);
            mm.LoadingScreen = Build.Obj("LoadingScreen", null, typeof(LoadingScreen));
            mm.LoadingScreen.SetActive(false);
            mm.ThirdEpPanel = Build.Obj("ThirdEpPanel");
            Build.Add<Text>("ThirdEpText", mm.ThirdEpPanel);
            mm.ThirdEpPanel.SetActive(false);
            mm.blk = Build.Add<Image>("Black");
            mm.blk.color = Color.black;
            Build.Obj("NoAds");

            GameObject skins = Build.Obj("SkinPanel", null, typeof(SkinPanel));
            var sp = skins.GetComponent<SkinPanel>();
            sp.PriceText = Build.Add<Text>("PriceText", skins);
            sp.PriceText.gameObject.AddComponent<Animator>();
            sp.BuyButton = Build.Wire(Btn("BuyButton", skins), sp, "BuyPerson");
            sp.EquipButton = Build.Wire(Btn("EquipButton", skins), sp, "EquipPerson");
            skins.SetActive(false);
            Build.Wire(Btn("Skins", regular), skins, "SetActive", true);

            Build.Obj("DailyRewards", null, typeof(DailyRewards));
            Build.Fill(menu);
            Build.Fill(skins);
        }
    }
}
