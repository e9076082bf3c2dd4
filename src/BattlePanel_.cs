/*
 * Runs the player's action menu in a networked turn-based battle: picking one of four moves,
 * switching the active creature, and using one of four healing items from a bag. Choices reach the
 * other side through Photon player custom properties ("Ready", "CurrentMove", "Potion") and an
 * RPC, and the follow-up turn logic runs in coroutines started on the move list component. Unity
 * calls Awake, then OnEnable, then Start, so the collaborators found in Awake are ready before
 * OnEnable's FightOpen. While enabled, the enemy's readiness is polled once a second. Item counts
 * are read from and written to the player database, and healed health is also saved under a
 * per-creature key.
 */
using UnityEngine;
using UnityEngine.UI;
using Photon;
using System.Collections;
using System.Collections.Generic;
using ExitGames.Client.Photon;
using UnityEngine.SceneManagement;
using SIS;
using Hashtable = ExitGames.Client.Photon.Hashtable;
public class BattlePanel_ : Photon.MonoBehaviour {
    public GameObject totalPanel, bagPanel, pokemonPanel, enemyPanel;
    public Button RunButton, SwitchButton;
    public Image blk;
    public Text guiderText;
    public Text move1Txt;
    public Text move2Txt;
    public Text move3Txt;
    public Text move4Txt;
    public Text battleText;
    public Text potionTxt, superpotionTxt, extremepotionTxt, maxpotionTxt;
    [HideInInspector]
    public BattleMoveList mL;
    [HideInInspector]
    public BattleExecuter e;
    public BattlePlayer pl;
    [HideInInspector]
    public bool EnemyReady;
    public AudioBattle aS;
    BattleUI ui;
    BattleManager M;
    [HideInInspector]
    public MoveImageUpdater mui;
    /// <summary>
    /// Each lookup runs only when the field is still empty, so references assigned in the Inspector
    /// are kept. mui is always read from this same GameObject.
    /// </summary>
    void Awake() {
        if (ui == null) {
            ui = FindObjectOfType<BattleUI>();
        }
        if (M == null) {
            M = FindObjectOfType<BattleManager>();
        }
        if (mL == null) {
            mL = FindObjectOfType<BattleMoveList>();
        }
        if (e == null) {
            e = FindObjectOfType<BattleExecuter>();
        }

        mui = GetComponent<MoveImageUpdater>();
    }
    void Start() {
        if (pl == null) {
            // Falls back to the battle manager's player, which needs M from Awake. On first
            // activation FightOpen runs twice, once from OnEnable and once here.
            pl = M.p;
        }
        FightOpen();
    }

    /// <summary>
    /// The three checks are not exclusive, and later writes win. Changing=true with Ready=false
    /// ends on red "Not Ready". Changing=true with Ready=true keeps the yellow "Choosing Pixelmon"
    /// text, because the last check fails.
    /// </summary>
    void CheckStatus() {
        if ((bool) pl.EnemyPV.owner.customProperties["Changing"]) {
            mL.bttleTxt.text = "Enemy Changing, Hold On";
            ui.EnemyStatusText.text = "Choosing Pixelmon";
            ui.EnemyStatusText.color = Color.yellow;
        }
        if (!(bool) pl.EnemyPV.owner.customProperties["Ready"]) {
            ui.EnemyStatusText.text = "Not Ready";
            ui.EnemyStatusText.color = Color.red;
        }
        if (!(bool) pl.EnemyPV.owner.customProperties["Changing"] && (bool) pl.EnemyPV.owner.customProperties["Ready"]) {
            ui.EnemyStatusText.text = "Ready";
            ui.EnemyStatusText.color = Color.green;
            ui.EnemyStatusText.GetComponent<Animator>().Play("StatusText");
        }

    }
    void OnEnable()

    {
        FightOpen();
        // Polling starts with no delay and repeats every second.
        InvokeRepeating("CheckStatus", 0, 1);
    }

    /// <summary>
    /// The Move1 button is never disabled here. Buttons 2 to 4 are turned off when their move name
    /// is null or empty. Each Button is found on the text object or one of its parents.
    /// </summary>
    public void FightOpen() {
        move1Txt.text = mL.Move1;
        move2Txt.text = mL.Move2;
        move3Txt.text = mL.Move3;
        move4Txt.text = mL.Move4;
        if (string.IsNullOrEmpty(mL.Move2)) {
            move2Txt.GetComponentInParent<Button>().interactable = false;
        }
        else {
            move2Txt.GetComponentInParent<Button>().interactable = true;
        }
        if (string.IsNullOrEmpty(mL.Move3)) {
            move3Txt.GetComponentInParent<Button>().interactable = false;
        }
        else {
            move3Txt.GetComponentInParent<Button>().interactable = true;
        }
        if (string.IsNullOrEmpty(mL.Move4)) {
            move4Txt.GetComponentInParent<Button>().interactable = false;
        }
        else {
            move4Txt.GetComponentInParent<Button>().interactable = true;
        }
        mui.UpdateCraftIMG();
    }

    /// <summary>
    /// This only opens the selection panel and plays a sound. The actual switch happens when a slot
    /// calls ChangePokemon.
    /// </summary>
    public void SwitchPokemon() {


        pokemonPanel.SetActive(true);
        M.SFX.PlayOneShot(M.aS.SFX1);

    }
    public void ChangePokemon (int i) {
        // The slot number becomes a key, for example 3 gives "Slot3".
        pl.SwitchPokemon("Slot" + i);
    }
    /// <summary>
    /// An id outside 1 to 4 still publishes Ready=true but no CurrentMove.
    /// </summary>
    public void Fight(int id) {
        Hashtable props = new Hashtable
        {
            {"Ready", true}
        };
        switch (id) {
            case 1:
                props.Add("CurrentMove", mL.Move1);

                break;
            case 2:
                props.Add("CurrentMove", mL.Move2);
                break;
            case 3:
                props.Add("CurrentMove", mL.Move3);
                break;
            case 4:
                props.Add("CurrentMove", mL.Move4);
                break;
        }

        PhotonNetwork.player.SetCustomProperties(props);
        // The enemy's TempWait flag picks the path: false starts WaitAttack and true starts
        // UseMove2. Both run on mL rather than here, so they keep going after Close deactivates
        // this object.
        if (!(bool) mL.EnemyPV.owner.customProperties["TempWait"]) {
            mL.StartCoroutine(mL.WaitAttack(id));
        }
        else {
            mL.StartCoroutine(mL.UseMove2(id));
        }

        Close();


    }
    /// <summary>
    /// A count of zero or less disables that item's button. The label shows the raw stored count
    /// either way.
    /// </summary>
    void CheckPotionAmounts() {

        int p = DBManager.GetPlayerData("potion").AsInt;
       
        int sP = DBManager.GetPlayerData("superpotion").AsInt;

        int extP = DBManager.GetPlayerData("extremepotion").AsInt;

        int maxP = DBManager.GetPlayerData("maxpotion").AsInt;
        

        if (p <= 0) {
            ui.PotionBttn.interactable = false;
        }
        else {
            ui.PotionBttn.interactable = true;
        }

        if (sP <= 0) {
            ui.SuperPotion.interactable = false;
        }
        else {
            ui.SuperPotion.interactable = true;
        }

        if (extP <= 0) {
            ui.extremPotion.interactable = false;
        }
        else {
            ui.extremPotion.interactable = true;
        }

        if (maxP <= 0) {
            ui.Maxpotion.interactable = false;
        }
        else {
            ui.Maxpotion.interactable = true;
        }
        

        potionTxt.text = p.ToString();
        superpotionTxt.text = sP.ToString();
        extremepotionTxt.text = extP.ToString();
        maxpotionTxt.text = maxP.ToString();
    }

    public void Bag(int i) {
        StartCoroutine(Bagx(i));
        // The enemy panel is hidden at once, before the fade starts. Bagx with 2 shows it again
        // after half a second.
        enemyPanel.SetActive(false);
        M.SFX.PlayOneShot(aS.BagNoise);
    }
    public void Inc(int i) {
        StartCoroutine(Potion(i));
        M.SFX.PlayOneShot(aS.BagNoise);
    }
    /// <summary>
    /// All four counts are read once, before the fade, so every case checks these snapshot values
    /// and not the database after the wait.
    /// </summary>
    public IEnumerator Potion(int i) {
        yield return null;
        // Max health is the current creature's own maximum; every heal below is clamped to it.
        float mx = e.cH.maxHealth;
        int pot = DBManager.GetPlayerData("potion").AsInt;
        int suppot = DBManager.GetPlayerData("superpotion").AsInt;

        int extpot = DBManager.GetPlayerData("extremepotion").AsInt;

        int maxpot = DBManager.GetPlayerData("maxpotion").AsInt;

        // A stored super potion count of -1 is reset to 0 in the database. The local suppot stays
        // -1, so case 2 in this same call still fails its count check and heals nothing.
        if (suppot == -1) {
            DBManager.SetPlayerData("superpotion", new SimpleJSON.JSONData(suppot + 1));
        }


        switch (i) {

            // 1 restores 10 Points

            case 1:
                blk.color = Color.black;
                blk.CrossFadeAlpha(1, .5f, false);
                yield return new WaitForSeconds(.5f);

                blk.CrossFadeAlpha(0, .5f, false);
                bagPanel.SetActive(false);
                // If the count is zero, the fade and closing of the bag still happen but nothing
                // is used. Close is not called, so the menu stays up.
                if (pot > 0) {
                    DBManager.SetPlayerData("potion", new SimpleJSON.JSONData(pot - 1));
                    // The stat bar value is raised first, then overwritten with the clamped
                    // health. For example, with mx 100 and health 95, health becomes 105, is
                    // clamped to 100, and the bar is set to 100 out of 100.
                    mL.Stat_.CurrentVal += 10;


                    e.cH.currentHealth += 10;
                    if (e.cH.currentHealth > mx) {
                        e.cH.currentHealth = mx;
                    }
                    mL.Stat_.CH_CURRENT(e.cH.currentHealth, mx);
                    // The healed value is also saved under the current creature's name plus
                    // "Health". The saved value is then checked against mx a second time.
                    ZPlayerPrefs.SetFloat(pl.currentPokemon + "Health", e.cH.currentHealth);
                    if (ZPlayerPrefs.GetFloat(pl.currentPokemon + "Health") > mx) {
                        ZPlayerPrefs.SetFloat(pl.currentPokemon + "Health", mx);
                    }

                    // The enemy's owner is sent the full 10 points, not the amount actually healed
                    // after clamping.
                    mL.EnemyPV.RPC("RestoreEnemyHealth", mL.EnemyPV.owner, 10f);


                    Hashtable props = new Hashtable {
                        {"Ready", true},
                        {"Potion", true}
                    };
                    // Publishing Ready together with Potion tells the other side that this turn
                    // was spent on an item rather than a move.
                    PhotonNetwork.player.SetCustomProperties(props);


                    // AfterRestore runs on mL so it outlives the Close on the next line.
                    mL.StartCoroutine(mL.AfterRestore());
                    Close();
                }


                break;
            // 2 restores 20 Points

            case 2:
                blk.color = Color.black;
                blk.CrossFadeAlpha(1, .5f, false);
                yield return new WaitForSeconds(.5f);

                blk.CrossFadeAlpha(0, .5f, false);
                bagPanel.SetActive(false);
                if (suppot > 0) {
                    DBManager.SetPlayerData("superpotion", new SimpleJSON.JSONData(suppot - 1));
                    mL.Stat_.CurrentVal += 20;

                    e.cH.currentHealth += 20;
                    if (e.cH.currentHealth > mx) {
                        e.cH.currentHealth = mx;
                    }
                    mL.Stat_.CH_CURRENT(e.cH.currentHealth, mx);
                    ZPlayerPrefs.SetFloat(pl.currentPokemon + "Health", e.cH.currentHealth);
                    if (ZPlayerPrefs.GetFloat(pl.currentPokemon + "Health") > mx) {
                        ZPlayerPrefs.SetFloat(pl.currentPokemon + "Health", mx);
                    }

                    mL.EnemyPV.RPC("RestoreEnemyHealth", mL.EnemyPV.owner, 20f);

                    Hashtable props = new Hashtable {
                        {"Ready", true},
                        {"Potion", true}
                    };
                    PhotonNetwork.player.SetCustomProperties(props);

                    mL.StartCoroutine(mL.AfterRestore());
                    Close();
                }


                break;
            // 3 restores 50 Points

            case 3:
                blk.color = Color.black;
                blk.CrossFadeAlpha(1, .5f, false);
                yield return new WaitForSeconds(.5f);

                blk.CrossFadeAlpha(0, .5f, false);
                bagPanel.SetActive(false);
                if (extpot > 0) {
                    DBManager.SetPlayerData("extremepotion", new SimpleJSON.JSONData(extpot - 1));
                    mL.Stat_.CurrentVal += 50;
                    e.cH.currentHealth += 50;
                    if (e.cH.currentHealth > mx) {
                        e.cH.currentHealth = mx;
                    }
                    mL.Stat_.CH_CURRENT(e.cH.currentHealth, mx);
                    ZPlayerPrefs.SetFloat(pl.currentPokemon + "Health", e.cH.currentHealth);
                    if (ZPlayerPrefs.GetFloat(pl.currentPokemon + "Health") > mx) {
                        ZPlayerPrefs.SetFloat(pl.currentPokemon + "Health", mx);
                    }

                    mL.EnemyPV.RPC("RestoreEnemyHealth", mL.EnemyPV.owner, 50f);

                    Hashtable props = new Hashtable {
                        {"Ready", true},
                        {"Potion", true}
                    };
                    PhotonNetwork.player.SetCustomProperties(props);

                    mL.StartCoroutine(mL.AfterRestore());
                    Close();
                }


                break;
            // 4 Fully Restores the monsters health

            case 4:
                blk.color = Color.black;
                blk.CrossFadeAlpha(1, .5f, false);
                yield return new WaitForSeconds(.5f);

                blk.CrossFadeAlpha(0, .5f, false);
                bagPanel.SetActive(false);
                if (maxpot > 0) {
                    DBManager.SetPlayerData("maxpotion", new SimpleJSON.JSONData(maxpot - 1));

                    // A max potion sets health straight to mx with no addition, and the bar is set
                    // through CH rather than CH_CURRENT.
                    e.cH.currentHealth = mx;
                    mL.Stat_.CH(mx);
                    ZPlayerPrefs.SetFloat(pl.currentPokemon + "Health", e.cH.currentHealth);
                    if (ZPlayerPrefs.GetFloat(pl.currentPokemon + "Health") > mx) {
                        ZPlayerPrefs.SetFloat(pl.currentPokemon + "Health", mx);
                    }


                    // The RPC amount here is the maximum health itself, not the difference that
                    // was restored.
                    mL.EnemyPV.RPC("RestoreEnemyHealth", mL.EnemyPV.owner, mx);



                    Hashtable props = new Hashtable {
                        {"Ready", true},
                        {"Potion", true}
                    };
                    PhotonNetwork.player.SetCustomProperties(props);

                    mL.StartCoroutine(mL.AfterRestore());
                    Close();
                }


                break;
        }
    }
    /// <summary>
    /// Both cases fade a black overlay in over half a second, wait, then fade it out while swapping
    /// panels. The potion counts and buttons are refreshed each time.
    /// </summary>
    public IEnumerator Bagx(int i) {
        //1 = show bag panel
        // 2 = show enemy panel

        switch (i) {
            case 1:
                blk.color = Color.black;
                blk.CrossFadeAlpha(1, .5f, false);
                yield return new WaitForSeconds(.5f);

                blk.CrossFadeAlpha(0, .5f, false);
                bagPanel.SetActive(true);
                CheckPotionAmounts();

                break;
            case 2:
                blk.color = Color.black;
                blk.CrossFadeAlpha(1, .5f, false);
                yield return new WaitForSeconds(.5f);

                blk.CrossFadeAlpha(0, .5f, false);
                bagPanel.SetActive(false);
                CheckPotionAmounts();
                // The bag is closed and the enemy panel shown at the end of the same fade, which
                // reverses the early hide done in Bag.
                enemyPanel.SetActive(true);
                break;
        }
    }


    /// <summary>
    /// Deactivating the whole GameObject stops any coroutine still running on this component. On
    /// the next activation, OnEnable refreshes the move buttons and restarts the status polling.
    /// </summary>
    public void Close() {

        this.gameObject.SetActive(false);
    }
}
