/*
 * Drives the story-mode battle menu. Each time the panel is enabled it sets the Run button and the
 * six enemy-party images by battle kind, refreshes ball and potion counts from DBManager player
 * data, and fills the four move buttons from mL. Button handlers send moves to mL (or to a
 * MoveList in scene "3"), ball throws and runs to pl's coroutines, and potions to the Potion
 * coroutine. Potion heals e.cH and mL.Stat_, saves the health to ZPlayerPrefs and then starts mL's
 * enemy attack. Menu swaps are hidden behind a half-second fade of the blk image, and items used
 * are written back through DBManager so later refreshes show the new counts.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using SimpleJSON;
using SIS;

public class BattlePanel_Story : MonoBehaviour  {

    /// <summary>
    /// bagPanel holds the ball and potion buttons and is toggled by Bagx, Ballx and Potion;
    /// enemyPanel is hidden while the bag is open.
    /// </summary>
    public GameObject bagPanel;
    public GameObject pokemonPanel;
    public GameObject enemyPanel;


    public Button RunButton;
    public Button SwitchButton;
    public Button BagButton;
    public Text guiderText;
    public Text move1Txt;
    public Text move2Txt;
    public Text move3Txt;
    public Text move4Txt;
    public Text battleText;
    public Text myHealthTxt;
    public Text enemyLevelTxt;
    public Text myLevelTxt;

    public Text potionTxt;
    public Text superpotionTxt;
    public Text extremepotionTxt;
    public Text maxpotionTxt;
    public Text pixlTxt;
    public Text greatTxt;
    public Text superTxt;
    public Text ExtremeTxt;




  

    private UIHolder ui;
    private Player_Story pl;
    private Manager M;
    private Audio_Story aS;
    private MoveImageUpdater MIU;

	[HideInInspector]
    public MoveList_Story mL;
    [HideInInspector]
    public Executer e;

	/// <summary>
	/// blk is faded to opaque black and back to hide panel swaps; one to six are always toggled
	/// together and shown only in trainer battles.
	/// </summary>
	public Image blk;
	public Image one;
	public Image two;
	public Image three;
	public Image four;
	public Image five;
	public Image six;




	private int l; 



    /// <summary>
    /// References are looked up here so that OnEnable, which runs before Start, can already use pl,
    /// M, aS and mL, and the potions can use e.
    /// </summary>
    private void Awake()
    {
        pl = FindObjectOfType<Player_Story>();
        ui = FindObjectOfType<UIHolder>();
        M = FindObjectOfType<Manager>();
        aS = FindObjectOfType<Audio_Story>();
        MIU = GetComponent<MoveImageUpdater>();
        if (mL == null)
        {
            mL = FindObjectOfType<MoveList_Story>();
        }
        if (e == null)
        {
            e = FindObjectOfType<Executer>();
        }
    }

    /// <summary>
    /// Only trainerBattle is checked here, so any other battle hides the six images; RunButton is
    /// left as it is in that branch.
    /// </summary>
    void Start()
    {
		l = ZPlayerPrefs.GetInt("Language");
        if (bagPanel.activeInHierarchy) { bagPanel.SetActive(false); }
        if(pl != null)
        {
            if (pl.trainerBattle)
            {
                RunButton.interactable = false;
				one.gameObject.SetActive (true);
				two.gameObject.SetActive (true);
				three.gameObject.SetActive (true);
				four.gameObject.SetActive (true);
				five.gameObject.SetActive (true);
				six.gameObject.SetActive (true);
                pl.UpdateEnemyPanel();
            } else {
				one.gameObject.SetActive (false);
				two.gameObject.SetActive (false);
				three.gameObject.SetActive (false);
				four.gameObject.SetActive (false);
				five.gameObject.SetActive (false);
				six.gameObject.SetActive (false);
			}
        }

        // Labels follow the device's Application.systemLanguage rather than l; any language not
        // listed falls into default and gets English.
        switch (Application.systemLanguage)
        {
            // English
            default:
                BagButton.GetComponentInChildren<Text>().text = "Bag";
                RunButton.GetComponentInChildren<Text>().text = "Run";
                SwitchButton.GetComponentInChildren<Text>().text = "Switch";
                break;

            //Spanish
            case SystemLanguage.Spanish:
                BagButton.GetComponentInChildren<Text>().text = "Bolso";
                RunButton.GetComponentInChildren<Text>().text = "correr";
                SwitchButton.GetComponentInChildren<Text>().text = "Cambiar";
                break;

            // Korean
            case SystemLanguage.Korean:
                BagButton.GetComponentInChildren<Text>().text = "가방";
                RunButton.GetComponentInChildren<Text>().text = "운영";
                SwitchButton.GetComponentInChildren<Text>().text = "스위치";
                break;

            // Portuguese
            case SystemLanguage.Portuguese:
                BagButton.GetComponentInChildren<Text>().text = "Bolsa";
                RunButton.GetComponentInChildren<Text>().text = "Corre";
                SwitchButton.GetComponentInChildren<Text>().text = "Interruptor";
                break;

            // Thai
            case SystemLanguage.Thai:
                BagButton.GetComponentInChildren<Text>().text = "ถุง";
                RunButton.GetComponentInChildren<Text>().text = "วิ่ง";
                SwitchButton.GetComponentInChildren<Text>().text = "สวิตซ์";
                break;
        }
        CheckBallAmounts();
    }

    /// <summary>
    /// Runs on every activation, so coming back from the bag or switch screens re-reads item counts
    /// and moves; if neither wildPokemonBattle nor trainerBattle is set, RunButton and the six
    /// images keep their last state.
    /// </summary>
    private void OnEnable()
    {
        //Refresh/Get Stuff here
        if (pl.wildPokemonBattle)
        {
            RunButton.interactable = true;

			one.gameObject.SetActive (false);
			two.gameObject.SetActive (false);
			three.gameObject.SetActive (false);
			four.gameObject.SetActive (false);
			five.gameObject.SetActive (false);
			six.gameObject.SetActive (false);
        }
        else if (pl.trainerBattle)
        {
            RunButton.interactable = false;
			one.gameObject.SetActive (true);
			two.gameObject.SetActive (true);
			three.gameObject.SetActive (true);
			four.gameObject.SetActive (true);
			five.gameObject.SetActive (true);
			six.gameObject.SetActive (true);
            pl.UpdateEnemyPanel();
        }


        // Closing the bag here makes the panel always reopen on its main menu.
        if (bagPanel.activeInHierarchy) { bagPanel.SetActive(false); }

        CheckBallAmounts();
        CheckPotionAmounts();
        FightButtonConfiguration();
    }

    /// <summary>
    /// Texts are assigned before the checks, so the "--" written for a null or empty move name
    /// replaces it; only slots 2 to 4 can be disabled, and slot 1 stays as it was. SFX1 plays on
    /// every call, including each OnEnable.
    /// </summary>
    public void FightButtonConfiguration()
    {
        move1Txt.text = mL.Move1;
        move2Txt.text = mL.Move2;
        move3Txt.text = mL.Move3;
        move4Txt.text = mL.Move4;
		MIU.UpdateImageTypes ();


        M.SFX.PlayOneShot(aS.SFX1);

        if (string.IsNullOrEmpty(mL.Move2))
        {
            move2Txt.GetComponentInParent<Button>().interactable = false;
            move2Txt.text = "--";
        }
        else
        {
            move2Txt.GetComponentInParent<Button>().interactable = true;
        }
        if (string.IsNullOrEmpty(mL.Move3))
        {
            move3Txt.GetComponentInParent<Button>().interactable = false;
            move3Txt.text = "--";
        }
        else
        {
            move3Txt.GetComponentInParent<Button>().interactable = true;
        }
        if (string.IsNullOrEmpty(mL.Move4))
        {
            move4Txt.GetComponentInParent<Button>().interactable = false;
            move4Txt.text = "--";
        }
        else
        {
            move4Txt.GetComponentInParent<Button>().interactable = true;
        }
    }

    /// <summary>
    /// Opens the party panel over this one and makes its root button clickable again.
    /// </summary>
    public void SwitchPokemon()
    {
        pokemonPanel.SetActive(true);
        pokemonPanel.GetComponent<Button>().interactable = true;
        M.SFX.PlayOneShot(aS.SFX1);
    }

    /// <summary>
    /// id goes through unchanged; in the scene named "3" the move is sent to a MoveList found at
    /// call time instead of mL.
    /// </summary>
    public void Fight(int id)
    {
        if(SceneManager.GetActiveScene().name == "3")
        {
            FindObjectOfType<MoveList>().UseMove(id);
        } else
        {
            mL.UseMove(id);
        }
    }

    /// <summary>
    /// The panel deactivates itself, so the Ran coroutine is started on pl, whose object stays
    /// active, rather than on this object.
    /// </summary>
    public void Run()
    {
        guiderText.gameObject.SetActive(true);
        guiderText.text = "Ran";
        gameObject.SetActive(false);
        pl.StartCoroutine(pl.Ran());
    }

    /// <summary>
    /// Balls only work outside trainer battles; BagNoise plays here and again inside Ballx.
    /// </summary>
    public void UseBall(string type)
    {
        if (!pl.trainerBattle)
        {
            StartCoroutine(Ballx(type));
            M.SFX.PlayOneShot(aS.BagNoise);
        }
    }
    /// <summary>
    /// Each ball button is enabled only for a count above zero, so a stored 0 or a negative value
    /// disables it. The local e shadows the Executer field e inside this method.
    /// </summary>
    void CheckBallAmounts()
    {
        int p = DBManager.GetPlayerData("pixelball").AsInt;
        int g = DBManager.GetPlayerData("greatball").AsInt;
        int s = DBManager.GetPlayerData("superball").AsInt;
        int e = DBManager.GetPlayerData("extremeball").AsInt;

        if (p <= 0) { ui.PixelBallBttn.interactable = false; } else { ui.PixelBallBttn.interactable = true; }
        if (g <= 0) { ui.GreatPixelBttn.interactable = false; } else { ui.GreatPixelBttn.interactable = true; }
        if (s <= 0) { ui.SuperBttn.interactable = false; } else { ui.SuperBttn.interactable = true; }
        if (e <= 0) { ui.ExtremeBttn.interactable = false; } else { ui.ExtremeBttn.interactable = true; }

        pixlTxt.text = p.ToString();
        greatTxt.text = g.ToString();
        superTxt.text = s.ToString();
        ExtremeTxt.text = e.ToString();

    }

    /// <summary>
    /// Same rule as the balls: a potion button is interactable only when its stored count is at
    /// least 1.
    /// </summary>
    void CheckPotionAmounts()
    {
        int p = DBManager.GetPlayerData("potion").AsInt;
        int sp = DBManager.GetPlayerData("superpotion").AsInt;
        int ep = DBManager.GetPlayerData("extremepotion").AsInt;
        int mp = DBManager.GetPlayerData("maxpotion").AsInt;

        if (p <= 0) { ui.PotionBttn.interactable = false; } else { ui.PotionBttn.interactable = true; }
        if (sp <= 0) { ui.SuperPotion.interactable = false; } else { ui.SuperPotion.interactable = true; }
        if (ep <= 0) { ui.extremPotion.interactable = false; } else { ui.extremPotion.interactable = true; }
        if (mp <= 0) { ui.Maxpotion.interactable = false; } else { ui.Maxpotion.interactable = true; }

        potionTxt.text = p.ToString();
        superpotionTxt.text = sp.ToString();
        extremepotionTxt.text = ep.ToString();
        maxpotionTxt.text = mp.ToString();
    }

    /// <summary>
    /// Fades blk in over 0.5 s, waits that long, starts the fade back, closes the bag and hands the
    /// throw to pl's own coroutine.
    /// </summary>
    IEnumerator Ballx(string type)
    {
        blk.color = Color.black;
        blk.CrossFadeAlpha(1, 0.5f, false);
        M.SFX.PlayOneShot(aS.BagNoise);
        yield return new WaitForSeconds(0.5f);
        blk.CrossFadeAlpha(0, 0.5f, false);
        bagPanel.SetActive(false);
        pl.StartCoroutine(pl.ThrowBall(type));
    }

    /// <summary>
    /// i = 1 opens the bag and i = 2 closes it; enemyPanel is hidden at once, and Bagx shows it
    /// again on close only in trainer battles.
    /// </summary>
    public void Bag(int i)
    {
        StartCoroutine(Bagx(i));
        enemyPanel.SetActive(false);
        M.SFX.PlayOneShot(aS.BagNoise);
    }
    public void Inc(int i)
    {
        StartCoroutine(Potion(i));
        M.SFX.PlayOneShot(aS.BagNoise);
    }

    /// <summary>
    /// mx is the current Pokémon's max health for its level saved under name + "Level". All four
    /// counts are read once, before the 0.5 s fade. For an i outside 1 to 4 no count or health
    /// changes, but the enemy attack still starts.
    /// </summary>
    public IEnumerator Potion(int i)
    {
        float mx = PokemonStats.MaxHealth(pl.currentPokemon, ZPlayerPrefs.GetInt(pl.currentPokemon + "Level"));

		int pot = DBManager.GetPlayerData("potion").AsInt;
		int suppot = DBManager.GetPlayerData("superpotion").AsInt;
		int extpot = DBManager.GetPlayerData("extremepotion").AsInt;
		int maxpot = DBManager.GetPlayerData("maxpotion").AsInt;

        // A stored superpotion count of exactly -1 is rewritten as 0 in player data before the
        // fade.
        if (suppot == -1)
        {
			DBManager.SetPlayerData ("superpotion", new JSONData (suppot + 1));
        }

        blk.color = Color.black;
        blk.CrossFadeAlpha(1, 0.5f, false);
        yield return new WaitForSeconds(0.5f);
        switch (i)
        {
            case 1:
				DBManager.SetPlayerData ("potion", new JSONData (pot - 1));
                blk.CrossFadeAlpha(0, 0.5f, false);
                bagPanel.SetActive(false);

                // CurrentVal is raised by the full amount, while currentHealth is clamped to mx
                // and then passed with mx to CH_CURRENT.
                mL.Stat_.CurrentVal += 10;
                e.cH.currentHealth += 10;
                // Example: currentHealth 95, mx 100, potion +10 gives 105, which is clamped to 100
                // and saved under name + "Health".
                if (e.cH.currentHealth > mx) { e.cH.currentHealth = mx;}
                mL.Stat_.CH_CURRENT(e.cH.currentHealth, mx);
				ZPlayerPrefs.SetFloat(pl.currentPokemon + "Health", e.cH.currentHealth);
				if (ZPlayerPrefs.GetFloat(pl.currentPokemon + "Health") > mx) { ZPlayerPrefs.SetFloat(pl.currentPokemon + "Health", mx); }
                break;
            case 2:
				DBManager.SetPlayerData ("superpotion", new JSONData (suppot - 1));
                blk.CrossFadeAlpha(0, 0.5f, false);
                bagPanel.SetActive(false);

                mL.Stat_.CurrentVal += 20;
                e.cH.currentHealth += 20;
                if (e.cH.currentHealth > mx) { e.cH.currentHealth = mx; }
                mL.Stat_.CH_CURRENT(e.cH.currentHealth, mx);
				ZPlayerPrefs.SetFloat(pl.currentPokemon + "Health", e.cH.currentHealth);
				if (ZPlayerPrefs.GetFloat(pl.currentPokemon + "Health") > mx) { ZPlayerPrefs.SetFloat(pl.currentPokemon + "Health", mx); }
                break;
            case 3:
				DBManager.SetPlayerData ("extremepotion", new JSONData (extpot - 1));
                blk.CrossFadeAlpha(0, 0.5f, false);
                bagPanel.SetActive(false);

                mL.Stat_.CurrentVal += 50;
                e.cH.currentHealth += 50;
                if (e.cH.currentHealth > mx) { e.cH.currentHealth = mx; }
                mL.Stat_.CH_CURRENT(e.cH.currentHealth, mx);
				ZPlayerPrefs.SetFloat(pl.currentPokemon + "Health", e.cH.currentHealth);
				if (ZPlayerPrefs.GetFloat(pl.currentPokemon + "Health") > mx) { ZPlayerPrefs.SetFloat(pl.currentPokemon + "Health", mx); }
                break;
            case 4:
				DBManager.SetPlayerData ("maxpotion", new JSONData (maxpot - 1));
                blk.CrossFadeAlpha(0, 0.5f, false);
                bagPanel.SetActive(false);

                // The max potion sets health straight to mx and uses CH(mx) instead of raising
                // CurrentVal.
                e.cH.currentHealth = mx;
                mL.Stat_.CH(mx);
				ZPlayerPrefs.SetFloat(pl.currentPokemon + "Health", e.cH.currentHealth);
				if (ZPlayerPrefs.GetFloat(pl.currentPokemon + "Health") > mx) { ZPlayerPrefs.SetFloat(pl.currentPokemon + "Health", mx); }
                break;
        }
        // After a 0.05 s pause the enemy takes its turn; EnemyAttack is started on mL rather than
        // on this panel.
        yield return new WaitForSeconds(0.05f);
        mL.StartCoroutine(mL.EnemyAttack(1));
    }

    /// <summary>
    /// Both cases fade blk in over 0.5 s, swap the bag at full black, start the fade out and
    /// refresh counts so they match player data changed by balls or potions. Any other i does
    /// nothing.
    /// </summary>
    public IEnumerator Bagx(int i)
    {
        switch (i)
        {
            case 1:
                blk.color = Color.black;
                blk.CrossFadeAlpha(1, 0.5f, false);
                yield return new WaitForSeconds(0.5f);
                blk.CrossFadeAlpha(0, 0.5f, false);
				bagPanel.SetActive(true);
                CheckBallAmounts();
                CheckPotionAmounts();
                break;
            case 2:
                blk.color = Color.black;
                blk.CrossFadeAlpha(1, 0.5f, false);
                yield return new WaitForSeconds(0.5f);
                blk.CrossFadeAlpha(0, 0.5f, false);
				bagPanel.SetActive(false);
                CheckBallAmounts();
                CheckPotionAmounts();
                if(pl.trainerBattle)
                {
                enemyPanel.SetActive(true);
                }
                else
                {
					enemyPanel.SetActive(false);
                }
                break;
        }
    }
}
