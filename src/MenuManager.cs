/*
 * Runs the main menu. It restores the saved player name, grants a one-time first-run gold bonus,
 * refreshes the gold label every two seconds and shows an interstitial ad unless "noads" is owned.
 * OnEnable subscribes to daily-reward claims and store purchase results, and OnDisable removes
 * them; TurnOn, LoadCrafting, Tutorial, Peace and Battle also remove the purchase handlers before
 * a scene loads. Scenes change either by setting sceneName on the LoadingScreen object and
 * activating it, or through Loader.Load after a one-second fade of the blk overlay. Daily rewards
 * and purchases end in the coin splash and a sound.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using NiobiumStudios;
using SIS;

public class MenuManager : MonoBehaviour
{
    public const string Language = "Language";
    /// <summary>
    /// Scene key handed to Loader.Load by LoadScene. It stays "1" until CScene picks another.
    /// </summary>
    private string CurrentScene = "1";
    /// <summary>
    /// Read only by Open. It is not set in this class, so it keeps its default or Inspector value.
    /// </summary>
    public bool noInternet;
    public AudioSource a;
    public Button NewGame, Continue;
    public GameObject LoadingScreen, RegularScreen, MultiplayerScreen, DailyReward, Coins, DiamondNotif, TutorialNotif, ThirdEpPanel;
    public Image blk, BackGroundSpinner, StarterPKM, cursor;
    public InputField nameText;
    public Text goldText, diamondsTxt, InternetTxt;
    public Sprite charmander, squirtle, bulbasaur;
    public AudioClip hit, cash, failure, purchase;
    public Animator InternetAnim;

    private string CurrentCharacter;
    /// <summary>
    /// Stays true while a ChangeSpinnerColor loop is running, so a second call made meanwhile exits
    /// at once instead of fighting the first over the colour.
    /// </summary>
    private bool color_changing;
    /// <summary>
    /// Lerp rate per second. Each frame moves the colour colorSpeed times deltaTime of the
    /// remaining distance; for example, 5 at 60 fps covers about 8% per frame.
    /// </summary>
    public float colorSpeed;

    /// <summary>
    /// If the overlay starts hidden, it is shown, snapped to full opacity and faded out over one
    /// second. If it is already active, it only fades out, so the menu fades in from the overlay.
    /// </summary>
    void Awake() {
        if (!blk.gameObject.activeInHierarchy) {
            blk.gameObject.SetActive(true);
            blk.CrossFadeAlpha(1f, 0, false);
            blk.CrossFadeAlpha(0, 1f, false);
        }
        else blk.CrossFadeAlpha(0f, 1f, false);
    }

    IEnumerator Start() {
        // The name saved by OnEdit2 is shown and used on the network again.
        if (PlayerPrefs.HasKey("Name")) {
            nameText.text = PlayerPrefs.GetString("Name");
            PhotonNetwork.player.name = nameText.text;
        }
        // GetInt returns 0 when "Safe" was never saved, which marks a first run. The flag is saved
        // before the six-second wait, so quitting during the wait skips the 5 gold and the notice
        // is not shown again.
        if(PlayerPrefs.GetInt("Safe") == 0) {
            TutorialNotif.SetActive(true);
            PlayerPrefs.SetInt("Safe", 1);
            yield return new WaitForSeconds(6);
            DBManager.IncreaseFunds("Gold", 5);
            UpdateCurrency();
        }

        // On a first run this only starts after the wait above. The method is found by its name
        // string, so renaming UpdateCurrency stops the refresh without any compile error.
        InvokeRepeating("UpdateCurrency", 0f, 2);
        Application.targetFrameRate = 60;

        // Remove Ads or Advertise them
        if (DBManager.isPurchased("noads")) {
            Destroy(GameObject.Find("NoAds"));
        }
        else {
            RequestAd(3);
        }
    }

    /// <summary>
    /// Fades the overlay out only when it isn't already fully transparent.
    /// </summary>
    void BlkChk() {
        if (blk.color.a != 0)
            blk.CrossFadeAlpha(0, 1f, false);
    }

    /// <summary>
    /// Only 1 and 2 are stored; any other number keeps the saved language and just reapplies it.
    /// MenuLanguage must be on the same GameObject, or GetComponent returns null.
    /// </summary>
    public void ChangeLanguage(int num) {
        if(num == 1) {
            PlayerPrefs.SetInt("Language", 1);
        }
        else if (num == 2) {
            PlayerPrefs.SetInt("Language", 2);
        }
        GetComponent<MenuLanguage>().UpdateLanguage();
    }

    void OnEnable() {
        // Any Photon session is dropped whenever the menu becomes active.
        if (PhotonNetwork.connected) {
            PhotonNetwork.Disconnect();
        }
        DailyRewards.onClaimPrize += OnClaimPrizeDailyRewards;
        IAPManager.purchaseSucceededEvent += new System.Action<string>(HandleSuccessfulPurchase);
        IAPManager.purchaseFailedEvent += new System.Action<string>(HandleFailedPurchase);
    }

    void OnDisable() {
        DailyRewards.onClaimPrize -= OnClaimPrizeDailyRewards;
        // A freshly built delegate still removes the one added in OnEnable, because delegate
        // equality compares the target object and method, not the instance.
        IAPManager.purchaseSucceededEvent -= new System.Action<string>(HandleSuccessfulPurchase);
        IAPManager.purchaseFailedEvent -= new System.Action<string>(HandleFailedPurchase);
    }

    # region DailyRewards
    ///<summary> Called when the player has claimed a prize or a tier of the Daily Rewards </summary>
    ///<param name="day">Day.</param>
    public void OnClaimPrizeDailyRewards(int day)
    {
        // gift.reward supplies the amount for days 1 to 19; day 20 ignores it.
        Reward gift = DailyRewards.instance.GetReward(day);

        // Days 1-13 give gold, 14-19 give diamonds and day 20 unlocks Mew ("mew_") instead of adding
        // funds. Any other day grants nothing, yet still plays the splash and sound below.
        switch (day)
        {
            case 1:
                SIS.DBManager.IncreaseFunds("Gold", gift.reward);
                break;
            case 2:
                SIS.DBManager.IncreaseFunds("Gold", gift.reward);
                break;
            case 3:
                SIS.DBManager.IncreaseFunds("Gold", gift.reward);
                break;
            case 4:
                SIS.DBManager.IncreaseFunds("Gold", gift.reward);
                break;
            case 5:
                SIS.DBManager.IncreaseFunds("Gold", gift.reward);
                break;
            case 6:
                SIS.DBManager.IncreaseFunds("Gold", gift.reward);
                break;
            case 7:
                SIS.DBManager.IncreaseFunds("Gold", gift.reward);
                break;
            case 8:
                SIS.DBManager.IncreaseFunds("Gold", gift.reward);
                break;
            case 9:
                SIS.DBManager.IncreaseFunds("Gold", gift.reward);
                break;
            case 10:
                SIS.DBManager.IncreaseFunds("Gold", gift.reward);
                break;
            case 11:
                SIS.DBManager.IncreaseFunds("Gold", gift.reward);
                break;
            case 12:
                SIS.DBManager.IncreaseFunds("Gold", gift.reward);
                break;
            case 13:
                SIS.DBManager.IncreaseFunds("Gold", gift.reward);
                break;
            case 14:
                SIS.DBManager.IncreaseFunds("Diamonds", gift.reward);
                break;
            case 15:
                SIS.DBManager.IncreaseFunds("Diamonds", gift.reward);
                break;
            case 16:
                SIS.DBManager.IncreaseFunds("Diamonds", gift.reward);
                break;
            case 17:
                SIS.DBManager.IncreaseFunds("Diamonds", gift.reward);
                break;
            case 18:
                SIS.DBManager.IncreaseFunds("Diamonds", gift.reward);
                break;
            case 19:
                SIS.DBManager.IncreaseFunds("Diamonds", gift.reward);
                break;
            case 20:
                SIS.DBManager.SetToPurchased("mew_");
                break;
        }

        // Both labels are refreshed at once instead of waiting for the two-second tick, which
        // updates gold only.
        goldText.text = SIS.DBManager.GetFunds("Gold").ToString();
        diamondsTxt.text = SIS.DBManager.GetFunds("Diamonds").ToString();
        StartCoroutine(CoinSplash());
        a.PlayOneShot(cash);
    }
    # endregion

    /// <summary>
    /// 1 selects 35 fps; any other value restores the 60 set in Start.
    /// </summary>
    public void FrameRate(int i) {
        if (i == 1) {
            Application.targetFrameRate = 35;
        }
        else {
            Application.targetFrameRate = 60;
        }
    }

    public void Achievements() {
        a.PlayOneShot(hit);
    }

    public void Open() {
        if (noInternet) {
            // Layer -1 with normalized time 0 restarts the clip from its start, even if it is
            // already playing.
            InternetAnim.Play("InternetAnim", -1, 0f);
        }
    }

    public void TurnOn() {
        a.PlayOneShot(hit);
        LoadingScreen.SetActive(true);
        // An unset "Scene" (0) and 1 both load "Outside"; any other value n loads "Outside"
        // followed by n, so 3 gives "Outside3".
        if(PlayerPrefs.GetInt("Scene") == 0 || PlayerPrefs.GetInt("Scene") == 1) {
            LoadingScreen.GetComponent<LoadingScreen>().sceneName = "Outside";
        }
        else LoadingScreen.GetComponent<LoadingScreen>().sceneName = "Outside" + PlayerPrefs.GetInt("Scene");
        // Purchase handlers are removed before leaving, so a purchase finishing during loading is
        // not handled here. OnEnable adds them.
        IAPManager.purchaseSucceededEvent -= new System.Action<string>(HandleSuccessfulPurchase);
        IAPManager.purchaseFailedEvent -= new System.Action<string>(HandleFailedPurchase);
    }

    /// <summary>
    /// Maps a button index to the key LoadScene uses: 0 gives "New" and 1 to 3 give their digit.
    /// Other numbers keep the previous key.
    /// </summary>
    public void CScene(int i) {
        switch(i) {
            case 0:
                CurrentScene = "New";
                break;
            case 1:
                CurrentScene = "1";
                break;
            case 2:
                CurrentScene = "2";
                break;
            case 3:
                CurrentScene = "3";
                break;
        }
    }

    public void Rect() {
        // Puts the cursor back on its anchor point.
        cursor.rectTransform.anchoredPosition = Vector2.zero;
    }

    public void LoadCrafting() {
        a.PlayOneShot(hit);
        LoadingScreen.SetActive(true);
        LoadingScreen.GetComponent<LoadingScreen>().sceneName = "Map Generator";
        IAPManager.purchaseSucceededEvent -= new System.Action<string>(HandleSuccessfulPurchase);
        IAPManager.purchaseFailedEvent -= new System.Action<string>(HandleFailedPurchase);
    }

    public void Tutorial() {
        a.PlayOneShot(hit);
        IAPManager.purchaseSucceededEvent -= new System.Action<string>(HandleSuccessfulPurchase);
        IAPManager.purchaseFailedEvent -= new System.Action<string>(HandleFailedPurchase);
        LoadingScreen.SetActive(true);
        LoadingScreen.GetComponent<LoadingScreen>().sceneName = "Tutorial";
    }

    public void Peace(int i) {
        a.PlayOneShot(hit);
        LoadingScreen.SetActive(true);
        // The index is appended to the scene name, so 2 loads "World2".
        LoadingScreen.GetComponent<LoadingScreen>().sceneName = "World" + i;
        IAPManager.purchaseSucceededEvent -= new System.Action<string>(HandleSuccessfulPurchase);
        IAPManager.purchaseFailedEvent -= new System.Action<string>(HandleFailedPurchase);
    }

    public void MultiplayerscreenToggle() {
        // If neither screen is active, nothing changes and no sound plays.
        if(RegularScreen.activeInHierarchy) {
            RegularScreen.SetActive(false);
            MultiplayerScreen.SetActive(true);
            a.PlayOneShot(hit);
        }
        else if(MultiplayerScreen.activeInHierarchy) {
            RegularScreen.SetActive(true);
            MultiplayerScreen.SetActive(false);
            a.PlayOneShot(hit);
        }
    }

    /// <summary>
    /// Saves the name so that the next Start restores it into the field and onto the Photon player.
    /// </summary>
    public void OnEdit2(string m) {
        nameText.text = m;
        PhotonNetwork.player.name = m.ToString();
        PlayerPrefs.SetString("Name", m);
    }

    public void CheckBattleBought() {
        // When the product is owned, the battle scene loads. Otherwise a purchase starts, but
        // HandleSuccessfulPurchase has no "battle" case, so after buying the player presses again.
        if (DBManager.isPurchased("battle")) {
            StartCoroutine(Battle());
        }
        else IAPManager.PurchaseProduct("battle");
    }

    public void Buy(string i) {
        IAPManager.PurchaseProduct(i);
    }

    /// <summary>
    /// Only gold is refreshed here; the diamonds label changes only when a daily reward is claimed.
    /// </summary>
    void UpdateCurrency() {
        goldText.text = DBManager.GetFunds("Gold").ToString();
    }

    public void LoadScene() {
        StartCoroutine(Loadit(CurrentScene));
    }

    # region Coroutines
    IEnumerator Loadit(string s) {
        a.PlayOneShot(hit);
        // Episode "3" needs a non-zero SecondEpisode. Otherwise a panel shows a message chosen by
        // the device's system language, not the stored "Language" value, and nothing loads.
        if(s == "3" && PlayerPrefs.GetInt("SecondEpisode") == 0) {
            ThirdEpPanel.SetActive(true);
            Text txt = ThirdEpPanel.GetComponentInChildren<Text>();
            switch (Application.systemLanguage) {
                case SystemLanguage.Spanish:
                    txt.text = "¡Completa el segundo episodio primero!";
                    break;
                case SystemLanguage.Korean:
                    txt.text = "먼저 두 번째 에피소드를 완료하십시오!";
                    break;
                case SystemLanguage.Portuguese:
                    txt.text = "Complete o segundo episódio primeiro!";
                    break;
                case SystemLanguage.Thai:
                    txt.text = "ตอนที่สองเสร็จสมบูรณ์!";
                    break;
                default:
                    txt.text = "Complete the second episode first!";
                    break;
            }
        }
        else {
            if (!blk.gameObject.activeInHierarchy) {
                blk.gameObject.SetActive(true);
            }
            // Alpha is snapped to 0 and then faded to 1 over one second. The one-second wait
            // matches this fade, so the load starts once the screen is black.
            blk.CrossFadeAlpha(0, 0.01f, false);
            blk.CrossFadeAlpha(1, 1f, false);
            yield return new WaitForSeconds(1);
            Loader.Load(s);
        }
    }

    IEnumerator CoinSplash() {
        // A call made while the splash is already showing does nothing, so overlapping rewards
        // neither stack it nor shorten its three seconds.
        if (!Coins.activeInHierarchy) {
            Coins.SetActive(true);
            yield return new WaitForSeconds(3);
            Coins.SetActive(false);
        }
    }

    IEnumerator Battle() {
        blk.CrossFadeAlpha(1, 1f, false);
        // The purchase handlers are dropped before the wait, so a purchase result arriving during
        // the fade gets no feedback here.
        IAPManager.purchaseSucceededEvent -= new System.Action<string>(HandleSuccessfulPurchase);
        IAPManager.purchaseFailedEvent -= new System.Action<string>(HandleFailedPurchase);
        yield return new WaitForSeconds(1);
        Loader.Load("Multicraft");
    }
    #endregion

    public void ChangeCurrencyPanel(int i) {
        StartCoroutine(ChangeSpinnerColor(i));
    }
    # region Coroutines
    IEnumerator ChangeSpinnerColor(int i) {
        // 1 eases the spinner towards blue and 2 towards yellow; other values do nothing. The loop
        // ends when the colour compares equal to its target. If it already matches, the flag is
        // never set.
        switch (i) {
            case 1:
                if (!color_changing) {
                    while (BackGroundSpinner.color != Color.blue) {
                        BackGroundSpinner.color = Color.Lerp(BackGroundSpinner.color, Color.blue, colorSpeed * Time.deltaTime);
                        color_changing = true;
                        yield return null;
                    }
                    color_changing = false;
                }
                break;
            case 2:
                if (!color_changing) {
                    while (BackGroundSpinner.color != Color.yellow) {
                        BackGroundSpinner.color = Color.Lerp(BackGroundSpinner.color, Color.yellow, colorSpeed * Time.deltaTime);
                        color_changing = true;
                        yield return null;
                    }
                    color_changing = false;
                }
                break;
        }
    }
    #endregion

    public void RequestAd(int i) {
        // The noads check applies only to the interstitial. Case 2 plays a reward video whether or
        // not noads is owned, and 1 or any other value requests nothing.
        if (i == 3 && DBManager.isPurchased("noads")) {
            return;
        }
        switch(i) {
            case 1:
                break;
            case 2:
                Ads.RewardVideo();
                break;
            case 3:
                Ads.Interstitial();
                break;
        }
    }

    public void HandleSuccessfulPurchase(string id) {
        // Gold and diamond pack ids lead to GiveCoin, and each creature id, with or without the
        // trailing underscore, leads to GiveMon. Any other id, including "battle" and "noads",
        // gets no splash or sound. No funds are added in this method.
        switch (id) {
            case "gold150_":
                GiveCoin();
                break;
            case "gold450_":
                GiveCoin();
                break;
            case "gold800":
                GiveCoin();
                break;
            case "gold1650":
                GiveCoin();
                break;
            case "gold3300":
                GiveCoin();
                break;
            case "d50":
                GiveCoin();
                break;
            case "d160":
                GiveCoin();
                break;
            case "d260":
                GiveCoin();
                break;
            case "d530":
                GiveCoin();
                break;
            case "d1500":
                GiveCoin();
                break;
            case "mew_":
                GiveMon();
                break;
            case "mew":
                GiveMon();
                break;
            case "zapdos":
                GiveMon();
                break;
            case "zapdos_":
                GiveMon();
                break;
            case "articuno":
                GiveMon();
                break;
            case "articuno_":
                GiveMon();
                break;
            case "moltres":
                GiveMon();
                break;
            case "moltres_":
                GiveMon();
                break;
        }
    }
    /// <summary>
    /// PlayOneShot layers clips, so the cash and purchase sounds play together.
    /// </summary>
    void GiveCoin() {
        StartCoroutine(CoinSplash());
        a.PlayOneShot(cash);
        a.PlayOneShot(purchase);
    }
    /// <summary>
    /// Same splash as GiveCoin, but only the cash sound.
    /// </summary>
    void GiveMon() {
        StartCoroutine(CoinSplash());
        a.PlayOneShot(cash);
    }

    /// <summary>
    /// The error text is not used; only the failure sound plays.
    /// </summary>
    void HandleFailedPurchase(string error) {
        a.PlayOneShot(failure);
    }
}
