/*
 * Keeps the outdoor scenes' state and runs their full-screen panels. Awake records which of five
 * named scenes is loaded. Start caches the Player_Story, UIHolder, PanelSync and Audio_Story it
 * finds, fades ui.blk out, shows earned badges, restores the saved return spot and refills roster
 * health. The public methods and coroutines open and close the computer, shop and evolution
 * screens behind fades of ui.blk, switching the joystick object off and on around them. Evolution
 * runs from OpenEvoPanel through CheckEvolution and NextForm into the Evolve coroutine. Progress
 * sits in PlayerPrefs and ZPlayerPrefs keys built from a species name plus Level or Health, so p's
 * slot names and those keys must stay in step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The private references below are null until Start fills them, so a public method that runs
/// before Start would throw on its first use of them.
/// </summary>
public class Manager : MonoBehaviour
{
    /// <summary>
    /// Filled in Start by type. Its Slot1 to Slot6 names are the prefixes of every Level and Health
    /// key read and written in this class.
    /// </summary>
    private Player_Story p;
    /// <summary>
    /// Filled in Start. It supplies the graphic ui.blk that is faded before each screen change, the
    /// screens that are toggled, the text labels, and the badge and evolve buttons.
    /// </summary>
    private UIHolder ui;
    private Transform player;
    /// <summary>
    /// Its images I1 to I6 give the evolve buttons their sprites, one per slot, and its Check runs
    /// at the end of LogOff.
    /// </summary>
    private PanelSync ps;
    /// <summary>
    /// Holds the clips that MusicChecker assigns to BackGroundAudio by place name.
    /// </summary>
    private Audio_Story AST;
    public PokemonHolder PH; 

    // PUBLIC VARIABLES
    public Transform canvas;
    /// <summary>
    /// Start overwrites this from the saved spot name and Sync overwrites it from the name passed
    /// in, so a value set in the Inspector only lasts until Start runs.
    /// </summary>
    public Transform CenterReturnSpot;
    public Text TownNotifierText;
    /// <summary>
    /// LJoystick is deactivated each time a panel opens here and activated again when that panel
    /// closes, so it stays hidden while the panel is up.
    /// </summary>
    public GameObject LJoystick, DLight;
    public GameObject BadgeWinnerPref;
    public GameObject Notifier;
    /// <summary>
    /// MusicChecker sets the clip on BackGroundAudio and plays it.
    /// </summary>
    public AudioSource BackGroundAudio, SFX;
    /// <summary>
    /// Only Sync writes this, storing the spot name it was given. It is hidden in the Inspector but
    /// still public.
    /// </summary>
    [HideInInspector]
    public string current;

    public GameObject CenterGO, MartGO;

    /// <summary>
    /// Runs before Start and saves the loaded scene under the PlayerPrefs key Scene as a number
    /// from 1 to 5. For any other scene name the switch matches nothing, and the key keeps the
    /// value it already had.
    /// </summary>
    private void Awake()
    {
        string loaded = Loader.SceneName();
        switch (loaded)
        {
            case "Outside":
                PlayerPrefs.SetInt("Scene", 1);
                break;
            case "Outside2":
                PlayerPrefs.SetInt("Scene", 2);
                break;
            case "Outside3":
                PlayerPrefs.SetInt("Scene", 3);
                break;
            case "Outside4":
                PlayerPrefs.SetInt("Scene", 4);
                break;
            case "Outside5":
                PlayerPrefs.SetInt("Scene", 5);
                break;
        }
    }

    /// <summary>
    /// Finds its collaborators by type, so a Player_Story, UIHolder, PanelSync and Audio_Story must
    /// each exist in the scene. If one is missing, FindObjectOfType returns null and the first use
    /// of that field throws, starting with p.gameObject on the next line.
    /// </summary>
    private void Start()
    {
        p = FindObjectOfType<Player_Story>();
        player = p.gameObject.transform;
        ui = FindObjectOfType<UIHolder>();
        ps = FindObjectOfType<PanelSync>();
        AST = FindObjectOfType<Audio_Story>();
        // ui.blk is activated first so the fade that follows is visible. The two calls then push
        // it toward full alpha and fade it out over one second as the scene opens.
        if (!ui.blk.gameObject.activeInHierarchy)
            ui.blk.gameObject.SetActive(true);
        ui.blk.CrossFadeAlpha(1f, 0.01f, false);
        ui.blk.CrossFadeAlpha(0f, 1f, false);
        // A rating panel left open from before is closed when the scene starts.
        if (ui.ratePanel.activeInHierarchy)
            ui.ratePanel.SetActive(false);
        // CheckBadges runs only after ui is assigned, because it writes the badge sprites and the
        // run button through ui.
        CheckBadges();

        // Restores CenterReturnSpot from the name that Sync saved for this scene. GameObject.Find
        // only sees active objects, and a name it cannot match gives null, which makes the
        // .transform access throw.
        string loaded = Loader.SceneName();
        switch (loaded)
        {
            case "Outside":
                // The Outside scene reads the Spot key as it is stored, so that name must match an
                // active object in the scene.
                Transform target = GameObject.Find(PlayerPrefs.GetString("Spot")).transform;
                CenterReturnSpot = target;
                break;
            case "Outside2":
                // For Outside2 to Outside5, an empty saved name is first replaced by CenterReturn
                // and saved, which makes CenterReturn the default spot. An object with that exact
                // name must exist in each of those scenes.
                if (string.IsNullOrEmpty(PlayerPrefs.GetString("Spot2")))
                    PlayerPrefs.SetString("Spot2", "CenterReturn");
                CenterReturnSpot = GameObject.Find(PlayerPrefs.GetString("Spot2")).transform;
                break;
            case "Outside3":
                if (string.IsNullOrEmpty(PlayerPrefs.GetString("Spot3")))
                    PlayerPrefs.SetString("Spot3", "CenterReturn");
                CenterReturnSpot = GameObject.Find(PlayerPrefs.GetString("Spot3")).transform;
                break;
            case "Outside4":
                if (string.IsNullOrEmpty(PlayerPrefs.GetString("Spot4")))
                    PlayerPrefs.SetString("Spot4", "CenterReturn");
                CenterReturnSpot = GameObject.Find(PlayerPrefs.GetString("Spot4")).transform;
                break;
            case "Outside5":
                if (string.IsNullOrEmpty(PlayerPrefs.GetString("Spot5")))
                    PlayerPrefs.SetString("Spot5", "CenterReturn");
                CenterReturnSpot = GameObject.Find(PlayerPrefs.GetString("Spot5")).transform;
                break;
        }
        // Runs last in Start because it depends on p being found. It reads the slot names from p.
        CheckRosterHealth();
    }

    /// <summary>
    /// A Badge key above zero swaps the matching badge image to its earned sprite. An unearned
    /// badge keeps the sprite it already has, and a missing key reads as 0 from PlayerPrefs, so it
    /// counts as unearned. Without the first badge the run button is hidden, and nothing in this
    /// method shows it when the badge is present.
    /// </summary>
    void CheckBadges()
    {
        if (PlayerPrefs.GetInt("Badge1") > 0)
        {
            ui.Badge1.sprite = ui.RockBadge;
        }
        else
            ui.runButton.gameObject.SetActive(false);
        if (PlayerPrefs.GetInt("Badge2") > 0)
            ui.Badge2.sprite = ui.WaterBadge;
        if (PlayerPrefs.GetInt("Badge3") > 0)
            ui.Badge3.sprite = ui.ElectricBadge;
        if (PlayerPrefs.GetInt("Badge4") > 0)
            ui.Badge4.sprite = ui.GrassBadge;
    }

    /// <summary>
    /// Counts the filled slots by finding the first slot whose name is empty. Then, only if every
    /// filled slot's stored health equals -100, it writes each of those slots back to
    /// PokemonStats.MaxHealth for its name and saved level. If any one filled slot holds another
    /// value, no slot is changed. Example: with Slot1 to Slot3 named and Slot4 empty, the third
    /// branch runs; if h1, h2 and h3 are all -100, all three are refilled, but h1 = -100 with h2 =
    /// 12 leaves all three as they are.
    /// </summary>
    void CheckRosterHealth()
    {
        // All six values are read up front, even for empty slots, whose key is just Health. Only
        // the values that the chosen branch tests have any effect.
        float h1 = ZPlayerPrefs.GetFloat(p.Slot1 + "Health"),
            h2 = ZPlayerPrefs.GetFloat(p.Slot2 + "Health"),
            h3 = ZPlayerPrefs.GetFloat(p.Slot3 + "Health"),
            h4 = ZPlayerPrefs.GetFloat(p.Slot4 + "Health"),
            h5 = ZPlayerPrefs.GetFloat(p.Slot5 + "Health"),
            h6 = ZPlayerPrefs.GetFloat(p.Slot6 + "Health");

        // The chain assumes slots fill from 1 upward. A name in Slot3 with Slot2 empty still takes
        // this branch and is treated as a one-member roster.
        if(p.Slot2 == "")
        {
            if (h1 == -100f)
            {
                // Max health is computed from the species name and the level saved for it at this
                // moment.
                float HP = PokemonStats.MaxHealth(p.Slot1, ZPlayerPrefs.GetInt(p.Slot1 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot1 + "Health", HP);
            }
        }
        else if(p.Slot3 == "")
        {
            if (h1 == -100f && h2 == -100f)
            {
                float HP1 = PokemonStats.MaxHealth(p.Slot1, ZPlayerPrefs.GetInt(p.Slot1 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot1 + "Health", HP1);
                float HP2 = PokemonStats.MaxHealth(p.Slot2, ZPlayerPrefs.GetInt(p.Slot2 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot2 + "Health", HP2);
            }
        }
        else if(p.Slot4 == "")
        {
            if (h1 == -100f && h2 == -100f && h3 == -100f)
            {
                float HP1 = PokemonStats.MaxHealth(p.Slot1, ZPlayerPrefs.GetInt(p.Slot1 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot1 + "Health", HP1);
                float HP2 = PokemonStats.MaxHealth(p.Slot2, ZPlayerPrefs.GetInt(p.Slot2 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot2 + "Health", HP2);
                float HP3 = PokemonStats.MaxHealth(p.Slot3, ZPlayerPrefs.GetInt(p.Slot3 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot3 + "Health", HP3);
            }
        }
        else if(p.Slot5 == "")
        {
            if (h1 == -100f && h2 == -100f && h3 == -100f && h4 == -100f)
            {
                float HP1 = PokemonStats.MaxHealth(p.Slot1, ZPlayerPrefs.GetInt(p.Slot1 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot1 + "Health", HP1);
                float HP2 = PokemonStats.MaxHealth(p.Slot2, ZPlayerPrefs.GetInt(p.Slot2 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot2 + "Health", HP2);
                float HP3 = PokemonStats.MaxHealth(p.Slot3, ZPlayerPrefs.GetInt(p.Slot3 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot3 + "Health", HP3);
                float HP4 = PokemonStats.MaxHealth(p.Slot4, ZPlayerPrefs.GetInt(p.Slot4 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot4 + "Health", HP4);
            }
        }
        else if(p.Slot6 == "")
        {
            if (h1 == -100f && h2 == -100f && h3 == -100f && h4 == -100f && h5 == -100f)
            {
                float HP1 = PokemonStats.MaxHealth(p.Slot1, ZPlayerPrefs.GetInt(p.Slot1 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot1 + "Health", HP1);
                float HP2 = PokemonStats.MaxHealth(p.Slot2, ZPlayerPrefs.GetInt(p.Slot2 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot2 + "Health", HP2);
                float HP3 = PokemonStats.MaxHealth(p.Slot3, ZPlayerPrefs.GetInt(p.Slot3 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot3 + "Health", HP3);
                float HP4 = PokemonStats.MaxHealth(p.Slot4, ZPlayerPrefs.GetInt(p.Slot4 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot4 + "Health", HP4);
                float HP5 = PokemonStats.MaxHealth(p.Slot5, ZPlayerPrefs.GetInt(p.Slot5 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot5 + "Health", HP5);
            }
        }
        else
        {
            // This last branch is reached only when all six slot names are non-empty.
            if (h1 == -100f && h2 == -100f && h3 == -100f && h4 == -100f && h5 == -100f && h6 == -100f)
            {
                float HP1 = PokemonStats.MaxHealth(p.Slot1, ZPlayerPrefs.GetInt(p.Slot1 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot1 + "Health", HP1);
                float HP2 = PokemonStats.MaxHealth(p.Slot2, ZPlayerPrefs.GetInt(p.Slot2 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot2 + "Health", HP2);
                float HP3 = PokemonStats.MaxHealth(p.Slot3, ZPlayerPrefs.GetInt(p.Slot3 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot3 + "Health", HP3);
                float HP4 = PokemonStats.MaxHealth(p.Slot4, ZPlayerPrefs.GetInt(p.Slot4 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot4 + "Health", HP4);
                float HP5 = PokemonStats.MaxHealth(p.Slot5, ZPlayerPrefs.GetInt(p.Slot5 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot5 + "Health", HP5);
                float HP6 = PokemonStats.MaxHealth(p.Slot6, ZPlayerPrefs.GetInt(p.Slot6 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot6 + "Health", HP6);
            }
        }
    }


    /// <summary>
    /// If SIS.DBManager reports the bike product as purchased, this shows a fixed line in
    /// GuiderText. Otherwise it activates BikeScreen on the first CanvasHolder found, which throws
    /// if there is no CanvasHolder in the scene.
    /// </summary>
    void Bike()
    {
        if (SIS.DBManager.isPurchased("bike"))
        {
            ui.GuiderText.gameObject.SetActive(true);
            ui.GuiderText.text = "Cool Bike";
        }
        else
        {
            FindObjectOfType<CanvasHolder>().BikeScreen.SetActive(true);
        }
    }

    /// <summary>
    /// Passes the product id unchanged to SIS.IAPManager.PurchaseProduct. Nothing here waits for or
    /// reacts to the result.
    /// </summary>
    public void Buy(string i)
    {
        SIS.IAPManager.PurchaseProduct(i);
    }

    /// <summary>
    /// Shows GuiderText if it is hidden and writes a fixed line. Nothing here hides it again, so
    /// the line stays until another method clears or hides it.
    /// </summary>
    public void Dude()
    {
        if (!ui.GuiderText.gameObject.activeInHierarchy)
            ui.GuiderText.gameObject.SetActive(true);
        ui.GuiderText.text = "Dude : Brr... Im so cold!";
    }

    /// <summary>
    /// Same as Dude, with a different fixed line.
    /// </summary>
    public void Dude2()
    {
        if (!ui.GuiderText.gameObject.activeInHierarchy)
            ui.GuiderText.gameObject.SetActive(true);
        ui.GuiderText.text = "Dude : Nom Nom";
    }

    /// <summary>
    /// Toggles the computer screen at once, with no fade and no change to the joystick, unlike
    /// LogOn and LogOff.
    /// </summary>
    public void Com()
    {
        if (ui.computerScreen.activeInHierarchy)
        {
            ui.computerScreen.SetActive(false);
        }
        else
        {
            ui.computerScreen.SetActive(true);
        }

    }

    /// <summary>
    /// Fades ui.blk to opaque over 0.4 s and waits 0.5 s, so the screen swap happens while it is
    /// covered. It then opens the computer screen, hides the joystick and fades back out over 1 s.
    /// It must be started with StartCoroutine; calling it directly only builds the enumerator and
    /// runs none of its steps.
    /// </summary>
    public IEnumerator LogOn()
    {
        ui.blk.CrossFadeAlpha(1f, 0.4f, false);
        yield return new WaitForSeconds(0.5f);
        ui.computerScreen.SetActive(true);
        LJoystick.SetActive(false);
        ui.blk.CrossFadeAlpha(0f, 1f, false);
    }

    /// <summary>
    /// Mirrors LogOn: it closes the computer screen and shows the joystick under the same fade
    /// timing. ps.Check runs last, after the screen is gone.
    /// </summary>
    public IEnumerator LogOff()
    {
        ui.blk.CrossFadeAlpha(1f, 0.4f, false);
        yield return new WaitForSeconds(0.5f);
        ui.computerScreen.SetActive(false);
        LJoystick.SetActive(true);
        ui.blk.CrossFadeAlpha(0f, 1f, false);
        ps.Check();
    }
    /// <summary>
    /// Shows the clerk greeting for 1 s and hides it. Then it fades for 0.4 s and, 0.5 s later,
    /// opens the market screen and hides the joystick before fading back out. The panel appears
    /// about 1.5 s after the coroutine starts.
    /// </summary>
    public IEnumerator Prompt()
    {
        ui.GuiderText.gameObject.SetActive(true);
        ui.GuiderText.text = "Clerk : Hello";
        yield return new WaitForSeconds(1f);
        ui.GuiderText.gameObject.SetActive(false);
        ui.blk.CrossFadeAlpha(1f, 0.4f, false);
        yield return new WaitForSeconds(0.5f);
        ui.marketScreen.SetActive(true);
        LJoystick.SetActive(false);
        ui.blk.CrossFadeAlpha(0f, 1f, false);
    }

    public IEnumerator PromptOff()
    {
        ui.blk.CrossFadeAlpha(1f, 1f, false);
        yield return new WaitForSeconds(1f);
        ui.marketScreen.SetActive(false);
        ui.blk.CrossFadeAlpha(0f, 0.5f, false);
        yield return new WaitForSeconds(0.5f);
        ui.GuiderText.gameObject.SetActive(true);
        ui.GuiderText.text = "Clerk : Have a great day!";
        LJoystick.SetActive(true);
        // ResetJoystick runs first, then the anchored positions are zeroed. Setting
        // anchoredPosition3D as well zeroes z, which setting the 2D anchoredPosition leaves
        // unchanged.
        p.UJ.ResetJoystick();
        p.UJ.joystick.anchoredPosition = Vector2.zero;
        p.UJ.joystick.anchoredPosition3D = Vector3.zero;
        p.UJ.joystickBase.anchoredPosition = Vector2.zero;
        p.UJ.joystickBase.anchoredPosition3D = Vector3.zero;
        yield return new WaitForSeconds(3f);
        ui.GuiderText.gameObject.SetActive(false);
    }

    /// <summary>
    /// Empties GuiderText's string but leaves its object active.
    /// </summary>
    public void TextFree()
    {
        ui.GuiderText.text = "";
    }

    /// <summary>
    /// Checks the Diamonds balance against 20 before changing anything. With 20 or more, it
    /// disables p.FP, fades ui.blk in over 1 s and opens the evolution panel under it, then fades
    /// out. With fewer, it shows a notice for 2 s and leaves the controls as they were. Example: 19
    /// shows the notice and 20 opens the panel. The Diamonds are spent later, in Evolve, not here.
    /// </summary>
    public IEnumerator Wizard()
    {
        if(SIS.DBManager.GetFunds("Diamonds") >= 20)
        {
            p.FP.enabled = false;
            ui.blk.CrossFadeAlpha(1f, 1f, false);
            yield return new WaitForSeconds(1f);
            OpenEvoPanel();
            ui.blk.CrossFadeAlpha(0f, 1f, false);
        }
        else
        {
            ui.GuiderText.gameObject.SetActive(true);
            ui.GuiderText.text = "You need at least 20 Diamonds to evolve a Pixel Monster!";
            yield return new WaitForSeconds(2f);
            ui.GuiderText.gameObject.SetActive(false);
        }
        // Both paths yield one more frame before the coroutine ends.
        yield return null;
        
    }

    /// <summary>
    /// Closes the evolution panel without evolving. After a 1 s fade it shows regScreen, hides
    /// evoPanel, re-enables p.FP and the joystick and recentres it, which undoes what Wizard and
    /// OpenEvoPanel switched off.
    /// </summary>
    public IEnumerator LeaveW()
    {
        ui.blk.CrossFadeAlpha(1f, 1f, false);
        yield return new WaitForSeconds(1f);
        ui.regScreen.SetActive(true);
        ui.evoPanel.SetActive(false);
        p.FP.enabled = true;
        LJoystick.SetActive(true);
        p.UJ.ResetJoystick();
        p.UJ.joystick.anchoredPosition = Vector2.zero;
        p.UJ.joystickBase.anchoredPosition = Vector2.zero;
        ui.blk.CrossFadeAlpha(0f, 1f, false);
    }

    /// <summary>
    /// Shows the evolution panel in place of regScreen, hides the joystick, then sets up one button
    /// per party slot. For a slot name that has a case, the button takes the sprite of the matching
    /// ps image (I1 for slot 1, up to I6 for slot 6). It is enabled only when that species' saved
    /// level reaches the case's threshold. Cases with no threshold and the empty-name case disable
    /// it. A name with no case in a slot's switch leaves that button's sprite and interactable
    /// state as the last call left them.
    /// </summary>
    public void OpenEvoPanel()
    {
        ui.evoPanel.SetActive(true);
        ui.regScreen.SetActive(false);
        LJoystick.SetActive(false);
        //Slot 1
        switch (p.Slot1)
        {
            case "Charmander":
                // The sprite is set before the level test, so the button shows the slot image even
                // when it is disabled. The assignment inside the if sets the same sprite again.
                ui.evolveBttn1.image.sprite = ps.I1.sprite;
                // Level keys are the species name plus Level. Example: CharmanderLevel 15 leaves
                // the button disabled, and 16 enables it.
                if (ZPlayerPrefs.GetInt("CharmanderLevel") >= 16)
                {
                    ui.evolveBttn1.interactable = true;
                    ui.evolveBttn1.image.sprite = ps.I1.sprite;
                }
                else
                    ui.evolveBttn1.interactable = false;
                break;
            case "Charmeleon":
                ui.evolveBttn1.image.sprite = ps.I1.sprite;
                if (ZPlayerPrefs.GetInt("CharmeleonLevel") >= 36)
                {
                    ui.evolveBttn1.interactable = true;
                    ui.evolveBttn1.image.sprite = ps.I1.sprite;
                }
                else
                    ui.evolveBttn1.interactable = false;
                break;
            // A species with no threshold in this panel gets the slot image but stays disabled.
            case "Charizard":
                ui.evolveBttn1.image.sprite = ps.I1.sprite;
                ui.evolveBttn1.interactable = false;
                break;

            case "Bulbasaur":
                ui.evolveBttn1.image.sprite = ps.I1.sprite;
                if (ZPlayerPrefs.GetInt("BulbasaurLevel") >= 16)
                {
                    ui.evolveBttn1.interactable = true;
                    ui.evolveBttn1.image.sprite = ps.I1.sprite;
                }
                else
                    ui.evolveBttn1.interactable = false;
                break;
            case "Ivysaur":
                ui.evolveBttn1.image.sprite = ps.I1.sprite;
                if (ZPlayerPrefs.GetInt("IvysaurLevel") >= 32)
                {
                    ui.evolveBttn1.interactable = true;
                    ui.evolveBttn1.image.sprite = ps.I1.sprite;
                }
                else
                    ui.evolveBttn1.interactable = false;
                break;
            case "Venusaur":
                ui.evolveBttn1.image.sprite = ps.I1.sprite;
                ui.evolveBttn1.interactable = false;
                break;

            case "Squirtle":
                ui.evolveBttn1.image.sprite = ps.I1.sprite;
                if (ZPlayerPrefs.GetInt("SquirtleLevel") >= 16)
                {
                    ui.evolveBttn1.interactable = true;
                    ui.evolveBttn1.image.sprite = ps.I1.sprite;
                }
                else
                    ui.evolveBttn1.interactable = false;
                break;
            case "Wartortle":
                ui.evolveBttn1.image.sprite = ps.I1.sprite;
                if (ZPlayerPrefs.GetInt("WartortleLevel") >= 36)
                {
                    ui.evolveBttn1.interactable = true;
                    ui.evolveBttn1.image.sprite = ps.I1.sprite;
                }
                else
                    ui.evolveBttn1.interactable = false;
                break;
            case "Blastoise":
                ui.evolveBttn1.image.sprite = ps.I1.sprite;
                ui.evolveBttn1.interactable = false;
                break;

            // An empty slot name also disables the button and still gives it the slot image.
            case "":
                ui.evolveBttn1.interactable = false;
                ui.evolveBttn1.image.sprite = ps.I1.sprite;
                break;
        }
        //Slot 2
        switch (p.Slot2)
        {
            // Slot 2 has no cases for the three starter lines. A starter name in Slot2 matches no
            // case and leaves button 2 unchanged.
            case "Caterpie":
                ui.evolveBttn2.image.sprite = ps.I2.sprite;
                // Example: CaterpieLevel 6 keeps button 2 disabled, and 7 enables it.
                if (ZPlayerPrefs.GetInt("CaterpieLevel") >= 7)
                    ui.evolveBttn2.interactable = true;
                else
                    ui.evolveBttn2.interactable = false;
                break;

            case "Metapod":
                ui.evolveBttn2.image.sprite = ps.I2.sprite;
                ui.evolveBttn2.interactable = false;
                break;

            case "Pidgey":
                ui.evolveBttn2.image.sprite = ps.I2.sprite;
                // PidgeyLevel 18 or more enables the button. After evolving, Pidgeotto needs 36 in
                // its own PidgeottoLevel key.
                if (ZPlayerPrefs.GetInt("PidgeyLevel") >= 18)
                    ui.evolveBttn2.interactable = true;
                else
                    ui.evolveBttn2.interactable = false;
                break;
            case "Pidgeotto":
                ui.evolveBttn2.image.sprite = ps.I2.sprite;
                if (ZPlayerPrefs.GetInt("PidgeottoLevel") >= 36)
                    ui.evolveBttn2.interactable = true;
                else
                    ui.evolveBttn2.interactable = false;
                break;
            case "Pidgeot":
                ui.evolveBttn2.image.sprite = ps.I2.sprite;
                ui.evolveBttn2.interactable = false;
                break;

            case "Rattata":
                ui.evolveBttn2.image.sprite = ps.I2.sprite;
                if (ZPlayerPrefs.GetInt("RattataLevel") >= 20)
                    ui.evolveBttn2.interactable = true;
                else
                    ui.evolveBttn2.interactable = false;
                break;
            case "Raticate":
                ui.evolveBttn2.image.sprite = ps.I2.sprite;
                ui.evolveBttn2.interactable = false;
                break;

            case "Spearow":
                ui.evolveBttn2.image.sprite = ps.I2.sprite;
                if (ZPlayerPrefs.GetInt("SpearowLevel") >= 20)
                    ui.evolveBttn2.interactable = true;
                else
                    ui.evolveBttn2.interactable = false;
                break;
            case "Fearow":
                ui.evolveBttn2.image.sprite = ps.I2.sprite;
                ui.evolveBttn2.interactable = false;
                break;

            // The thresholds per species are the same in every slot that lists them: Ekans 22,
            // Nidoran 16, Zubat 22, Mankey 28, Geodude 25, Rattata and Spearow 20.
            case "Ekans":
                ui.evolveBttn2.image.sprite = ps.I2.sprite;
                if (ZPlayerPrefs.GetInt("EkansLevel") >= 22)
                    ui.evolveBttn2.interactable = true;
                else
                    ui.evolveBttn2.interactable = false;
                break;

            case "Nidoran":
                ui.evolveBttn2.image.sprite = ps.I2.sprite;
                if (ZPlayerPrefs.GetInt("NidoranLevel") >= 16)
                    ui.evolveBttn2.interactable = true;
                else
                    ui.evolveBttn2.interactable = false;
                break;

            case "Zubat":
                ui.evolveBttn2.image.sprite = ps.I2.sprite;
                if (ZPlayerPrefs.GetInt("ZubatLevel") >= 22)
                    ui.evolveBttn2.interactable = true;
                else
                    ui.evolveBttn2.interactable = false;
                break;

            case "Mankey":
                ui.evolveBttn2.image.sprite = ps.I2.sprite;
                if (ZPlayerPrefs.GetInt("MankeyLevel") >= 28)
                    ui.evolveBttn2.interactable = true;
                else
                    ui.evolveBttn2.interactable = false;
                break;

            case "Geodude":
                ui.evolveBttn2.image.sprite = ps.I2.sprite;
                if (ZPlayerPrefs.GetInt("GeodudeLevel") >= 25)
                    ui.evolveBttn2.interactable = true;
                else
                    ui.evolveBttn2.interactable = false;
                break;


            case "":
                ui.evolveBttn2.interactable = false;
                ui.evolveBttn2.image.sprite = ps.I2.sprite;
                break;
        }
        //Slot 3
        switch (p.Slot3)
        {
            // Slot 3 lists the same species as slot 2 except Raticate, which has no case here.
            case "Caterpie":
                ui.evolveBttn3.image.sprite = ps.I3.sprite;
                if (ZPlayerPrefs.GetInt("CaterpieLevel") >= 7)
                    ui.evolveBttn3.interactable = true;
                else
                    ui.evolveBttn3.interactable = false;
                break;
            
            case "Pidgey":
                ui.evolveBttn3.image.sprite = ps.I3.sprite;
                if (ZPlayerPrefs.GetInt("PidgeyLevel") >= 18)
                    ui.evolveBttn3.interactable = true;
                else
                    ui.evolveBttn3.interactable = false;
                break;
            case "Pidgeotto":
                ui.evolveBttn3.image.sprite = ps.I3.sprite;
                if (ZPlayerPrefs.GetInt("PidgeottoLevel") >= 36)
                    ui.evolveBttn3.interactable = true;
                else
                    ui.evolveBttn3.interactable = false;
                break;

            case "Rattata":
                ui.evolveBttn3.image.sprite = ps.I3.sprite;
                if (ZPlayerPrefs.GetInt("RattataLevel") >= 20)
                    ui.evolveBttn3.interactable = true;
                else
                    ui.evolveBttn3.interactable = false;
                break;

            case "Spearow":
                ui.evolveBttn3.image.sprite = ps.I3.sprite;
                if (ZPlayerPrefs.GetInt("SpearowLevel") >= 20)
                    ui.evolveBttn3.interactable = true;
                else
                    ui.evolveBttn3.interactable = false;
                break;
            case "Pidgeot":
                ui.evolveBttn3.image.sprite = ps.I3.sprite;
                ui.evolveBttn3.interactable = false;
                break;
            case "Fearow":
                ui.evolveBttn3.image.sprite = ps.I3.sprite;
                ui.evolveBttn3.interactable = false;
                break;

            case "Metapod":
                ui.evolveBttn3.image.sprite = ps.I3.sprite; 
                ui.evolveBttn3.interactable = false;
                break;

            case "Ekans":
                ui.evolveBttn3.image.sprite = ps.I3.sprite;
                if (ZPlayerPrefs.GetInt("EkansLevel") >= 22)
                    ui.evolveBttn3.interactable = true;
                else
                    ui.evolveBttn3.interactable = false;
                break;

            case "Nidoran":
                ui.evolveBttn3.image.sprite = ps.I3.sprite;
                if (ZPlayerPrefs.GetInt("NidoranLevel") >= 16)
                    ui.evolveBttn3.interactable = true;
                else
                    ui.evolveBttn3.interactable = false;
                break;

            case "Zubat":
                ui.evolveBttn3.image.sprite = ps.I3.sprite;
                if (ZPlayerPrefs.GetInt("ZubatLevel") >= 22)
                    ui.evolveBttn3.interactable = true;
                else
                    ui.evolveBttn3.interactable = false;
                break;

            case "Mankey":
                ui.evolveBttn3.image.sprite = ps.I3.sprite;
                if (ZPlayerPrefs.GetInt("MankeyLevel") >= 28)
                    ui.evolveBttn3.interactable = true;
                else
                    ui.evolveBttn3.interactable = false;
                break;

            case "Geodude":
                ui.evolveBttn3.image.sprite = ps.I3.sprite;
                if (ZPlayerPrefs.GetInt("GeodudeLevel") >= 25)
                    ui.evolveBttn3.interactable = true;
                else
                    ui.evolveBttn3.interactable = false;
                break;


            case "":
                ui.evolveBttn3.interactable = false;
                ui.evolveBttn3.image.sprite = ps.I3.sprite;
                break;
        }
        //Slot 4
        switch (p.Slot4)
        {
            
            // Slot 4 has every slot 3 case plus Charmander and Charmeleon, using the same
            // thresholds as slot 1 (16 and 36).
            case "Charmander":
                ui.evolveBttn4.image.sprite = ps.I4.sprite;
                if (ZPlayerPrefs.GetInt("CharmanderLevel") >= 16)
                {
                    ui.evolveBttn4.interactable = true;
                    ui.evolveBttn4.image.sprite = ps.I4.sprite;
                }
                else
                    ui.evolveBttn4.interactable = false;
                break;
            case "Charmeleon":
                ui.evolveBttn4.image.sprite = ps.I4.sprite;
                if (ZPlayerPrefs.GetInt("CharmeleonLevel") >= 36)
                {
                    ui.evolveBttn4.interactable = true;
                    ui.evolveBttn4.image.sprite = ps.I4.sprite;
                }
                else
                    ui.evolveBttn4.interactable = false;
                break;

            case "Pidgeot":
                ui.evolveBttn4.image.sprite = ps.I4.sprite;
                ui.evolveBttn4.interactable = false;
                break;
            case "Fearow":
                ui.evolveBttn4.image.sprite = ps.I4.sprite;
                ui.evolveBttn4.interactable = false;
                break;

            case "Metapod":
                ui.evolveBttn4.image.sprite = ps.I4.sprite;
                ui.evolveBttn4.interactable = false;
                break;

            case "Caterpie":
                ui.evolveBttn4.image.sprite = ps.I4.sprite;
                if (ZPlayerPrefs.GetInt("CaterpieLevel") >= 7)
                    ui.evolveBttn4.interactable = true;
                else
                    ui.evolveBttn4.interactable = false;
                break;

            case "Pidgey":
                ui.evolveBttn4.image.sprite = ps.I4.sprite;
                if (ZPlayerPrefs.GetInt("PidgeyLevel") >= 18)
                    ui.evolveBttn4.interactable = true;
                else
                    ui.evolveBttn4.interactable = false;
                break;
            case "Pidgeotto":
                ui.evolveBttn4.image.sprite = ps.I4.sprite;
                if (ZPlayerPrefs.GetInt("PidgeottoLevel") >= 36)
                    ui.evolveBttn4.interactable = true;
                else
                    ui.evolveBttn4.interactable = false;
                break;

            case "Rattata":
                ui.evolveBttn4.image.sprite = ps.I4.sprite;
                if (ZPlayerPrefs.GetInt("RattataLevel") >= 20)
                    ui.evolveBttn4.interactable = true;
                else
                    ui.evolveBttn4.interactable = false;
                break;

            case "Spearow":
                ui.evolveBttn4.image.sprite = ps.I4.sprite;
                if (ZPlayerPrefs.GetInt("SpearowLevel") >= 20)
                    ui.evolveBttn4.interactable = true;
                else
                    ui.evolveBttn4.interactable = false;
                break;

            case "Ekans":
                ui.evolveBttn4.image.sprite = ps.I4.sprite;
                if (ZPlayerPrefs.GetInt("EkansLevel") >= 22)
                    ui.evolveBttn4.interactable = true;
                else
                    ui.evolveBttn4.interactable = false;
                break;

            case "Nidoran":
                ui.evolveBttn4.image.sprite = ps.I4.sprite;
                if (ZPlayerPrefs.GetInt("NidoranLevel") >= 16)
                    ui.evolveBttn4.interactable = true;
                else
                    ui.evolveBttn4.interactable = false;
                break;

            case "Zubat":
                ui.evolveBttn4.image.sprite = ps.I4.sprite;
                if (ZPlayerPrefs.GetInt("ZubatLevel") >= 22)
                    ui.evolveBttn4.interactable = true;
                else
                    ui.evolveBttn4.interactable = false;
                break;

            case "Mankey":
                ui.evolveBttn4.image.sprite = ps.I4.sprite;
                if (ZPlayerPrefs.GetInt("MankeyLevel") >= 28)
                    ui.evolveBttn4.interactable = true;
                else
                    ui.evolveBttn4.interactable = false;
                break;

            case "Geodude":
                ui.evolveBttn4.image.sprite = ps.I4.sprite;
                if (ZPlayerPrefs.GetInt("GeodudeLevel") >= 25)
                    ui.evolveBttn4.interactable = true;
                else
                    ui.evolveBttn4.interactable = false;
                break;


            case "":
                ui.evolveBttn4.interactable = false;
                ui.evolveBttn4.image.sprite = ps.I4.sprite;
                break;
        }
        //Slot 5
        switch (p.Slot5)
        {
            // Slot 5 has the same set of cases as slot 3.
            case "Pidgeot":
                ui.evolveBttn5.image.sprite = ps.I5.sprite;
                ui.evolveBttn5.interactable = false;
                break;
            case "Fearow":
                ui.evolveBttn5.image.sprite = ps.I5.sprite;
                ui.evolveBttn5.interactable = false;
                break;

            case "Metapod":
                ui.evolveBttn5.image.sprite = ps.I5.sprite;
                ui.evolveBttn5.interactable = false;
                break;

            case "Caterpie":
                ui.evolveBttn5.image.sprite = ps.I5.sprite;
                if (ZPlayerPrefs.GetInt("CaterpieLevel") >= 7)
                    ui.evolveBttn5.interactable = true;
                else
                    ui.evolveBttn5.interactable = false;
                break;

            case "Pidgey":
                ui.evolveBttn5.image.sprite = ps.I5.sprite;
                if (ZPlayerPrefs.GetInt("PidgeyLevel") >= 18)
                    ui.evolveBttn5.interactable = true;
                else
                    ui.evolveBttn5.interactable = false;
                break;
            case "Pidgeotto":
                ui.evolveBttn5.image.sprite = ps.I5.sprite;
                if (ZPlayerPrefs.GetInt("PidgeottoLevel") >= 36)
                    ui.evolveBttn5.interactable = true;
                else
                    ui.evolveBttn5.interactable = false;
                break;

            case "Rattata":
                ui.evolveBttn5.image.sprite = ps.I5.sprite;
                if (ZPlayerPrefs.GetInt("RattataLevel") >= 20)
                    ui.evolveBttn5.interactable = true;
                else
                    ui.evolveBttn5.interactable = false;
                break;

            case "Spearow":
                ui.evolveBttn5.image.sprite = ps.I5.sprite;
                if (ZPlayerPrefs.GetInt("SpearowLevel") >= 20)
                    ui.evolveBttn5.interactable = true;
                else
                    ui.evolveBttn5.interactable = false;
                break;

            case "Ekans":
                ui.evolveBttn5.image.sprite = ps.I5.sprite;
                if (ZPlayerPrefs.GetInt("EkansLevel") >= 22)
                    ui.evolveBttn5.interactable = true;
                else
                    ui.evolveBttn5.interactable = false;
                break;

            case "Nidoran":
                ui.evolveBttn5.image.sprite = ps.I5.sprite;
                if (ZPlayerPrefs.GetInt("NidoranLevel") >= 16)
                    ui.evolveBttn5.interactable = true;
                else
                    ui.evolveBttn5.interactable = false;
                break;

            case "Zubat":
                ui.evolveBttn5.image.sprite = ps.I5.sprite;
                if (ZPlayerPrefs.GetInt("ZubatLevel") >= 22)
                    ui.evolveBttn5.interactable = true;
                else
                    ui.evolveBttn5.interactable = false;
                break;

            case "Mankey":
                ui.evolveBttn5.image.sprite = ps.I5.sprite;
                if (ZPlayerPrefs.GetInt("MankeyLevel") >= 28)
                    ui.evolveBttn5.interactable = true;
                else
                    ui.evolveBttn5.interactable = false;
                break;

            case "Geodude":
                ui.evolveBttn5.image.sprite = ps.I5.sprite;
                if (ZPlayerPrefs.GetInt("GeodudeLevel") >= 25)
                    ui.evolveBttn5.interactable = true;
                else
                    ui.evolveBttn5.interactable = false;
                break;

            case "":
                ui.evolveBttn5.interactable = false;
                ui.evolveBttn5.image.sprite = ps.I5.sprite;
                break;
        }
        //Slot 6
        switch (p.Slot6)
        {
            // Slot 6 also has the same set of cases as slot 3.
            case "Pidgeot":
                ui.evolveBttn6.image.sprite = ps.I6.sprite;
                ui.evolveBttn6.interactable = false;
                break;
            case "Fearow":
                ui.evolveBttn6.image.sprite = ps.I6.sprite;
                ui.evolveBttn6.interactable = false;
                break;
            case "Metapod":
                ui.evolveBttn6.image.sprite = ps.I6.sprite;
                ui.evolveBttn6.interactable = false;
                break;

            case "Caterpie":
                ui.evolveBttn6.image.sprite = ps.I6.sprite;
                if (ZPlayerPrefs.GetInt("CaterpieLevel") >= 7)
                    ui.evolveBttn6.interactable = true;
                else
                    ui.evolveBttn6.interactable = false;
                break;

            case "Pidgey":
                ui.evolveBttn6.image.sprite = ps.I6.sprite;
                if (ZPlayerPrefs.GetInt("PidgeyLevel") >= 18)
                    ui.evolveBttn6.interactable = true;
                else
                    ui.evolveBttn6.interactable = false;
                break;
            case "Pidgeotto":
                ui.evolveBttn6.image.sprite = ps.I6.sprite;
                if (ZPlayerPrefs.GetInt("PidgeottoLevel") >= 36)
                    ui.evolveBttn6.interactable = true;
                else
                    ui.evolveBttn6.interactable = false;
                break;

            case "Rattata":
                ui.evolveBttn6.image.sprite = ps.I6.sprite;
                if (ZPlayerPrefs.GetInt("RattataLevel") >= 20)
                    ui.evolveBttn6.interactable = true;
                else
                    ui.evolveBttn6.interactable = false;
                break;

            case "Spearow":
                ui.evolveBttn6.image.sprite = ps.I6.sprite;
                if (ZPlayerPrefs.GetInt("SpearowLevel") >= 20)
                    ui.evolveBttn6.interactable = true;
                else
                    ui.evolveBttn6.interactable = false;
                break;

            case "Ekans":
                ui.evolveBttn6.image.sprite = ps.I6.sprite;
                if (ZPlayerPrefs.GetInt("EkansLevel") >= 22)
                    ui.evolveBttn6.interactable = true;
                else
                    ui.evolveBttn6.interactable = false;
                break;

            case "Nidoran":
                ui.evolveBttn6.image.sprite = ps.I6.sprite;
                if (ZPlayerPrefs.GetInt("NidoranLevel") >= 16)
                    ui.evolveBttn6.interactable = true;
                else
                    ui.evolveBttn6.interactable = false;
                break;

            case "Zubat":
                ui.evolveBttn6.image.sprite = ps.I6.sprite;
                if (ZPlayerPrefs.GetInt("ZubatLevel") >= 22)
                    ui.evolveBttn6.interactable = true;
                else
                    ui.evolveBttn6.interactable = false;
                break;

            case "Mankey":
                ui.evolveBttn6.image.sprite = ps.I6.sprite;
                if (ZPlayerPrefs.GetInt("MankeyLevel") >= 28)
                    ui.evolveBttn6.interactable = true;
                else
                    ui.evolveBttn6.interactable = false;
                break;

            case "Geodude":
                ui.evolveBttn6.image.sprite = ps.I6.sprite;
                if (ZPlayerPrefs.GetInt("GeodudeLevel") >= 25)
                    ui.evolveBttn6.interactable = true;
                else
                    ui.evolveBttn6.interactable = false;
                break;

            case "":
                ui.evolveBttn6.interactable = false;
                ui.evolveBttn6.image.sprite = ps.I6.sprite;
                break;
        }


    }

    /// <summary>
    /// Only slots 1 to 6 start an evolution, into the next form of the slot's species. Any other
    /// number does nothing.
    /// </summary>
    public void CheckEvolution(int slot)
    {
        // The next form is worked out from the slot's name as it is now, before the 7 s wait
        // inside Evolve, and that name is passed to the coroutine.
        switch (slot)
        {
            case 1:
                StartCoroutine(Evolve(NextForm(p.Slot1), slot));
                break;
            case 2:
                StartCoroutine(Evolve(NextForm(p.Slot2), slot));
                break;
            case 3:
                StartCoroutine(Evolve(NextForm(p.Slot3), slot));
                break;
            case 4:
                StartCoroutine(Evolve(NextForm(p.Slot4), slot));
                break;
            case 5:
                StartCoroutine(Evolve(NextForm(p.Slot5), slot));
                break;
            case 6:
                StartCoroutine(Evolve(NextForm(p.Slot6), slot));
                break;
        }
    }

    /// <summary>
    /// The next form in a species' line, for each species the evolution panel can enable. Any
    /// other name is returned as it is.
    /// </summary>
    string NextForm(string PKM)
    {
        // Example: Pidgey gives Pidgeotto, and Pidgeotto gives Pidgeot. Nidoran gives Nidorina.
        switch (PKM)
        {
            case "Bulbasaur": return "Ivysaur";
            case "Ivysaur": return "Venusaur";
            case "Charmander": return "Charmeleon";
            case "Charmeleon": return "Charizard";
            case "Squirtle": return "Wartortle";
            case "Wartortle": return "Blastoise";
            case "Caterpie": return "Metapod";
            case "Pidgey": return "Pidgeotto";
            case "Pidgeotto": return "Pidgeot";
            case "Rattata": return "Raticate";
            case "Spearow": return "Fearow";
            case "Ekans": return "Arbok";
            case "Nidoran": return "Nidorina";
            case "Zubat": return "Golbat";
            case "Mankey": return "Primeape";
            case "Geodude": return "Graveler";
            default: return PKM;
        }
    }

    /// <summary>
    /// Asks SIS.DBManager to add -10 to Diamonds, then refreshes the Gold and Diamonds labels from
    /// its balances. It hides the panel and joystick, fades ui.blk to opaque over 1 s and waits 7 s
    /// before changing the slot. Controls and regScreen come back only at the end, about 10 s after
    /// the start (7 + 1 + 2). Any slot number outside 1 to 6 skips the swap but still runs the rest
    /// of the sequence.
    /// </summary>
    public IEnumerator Evolve(string PKM, int slot)
    {
        SIS.DBManager.IncreaseFunds("Diamonds", -10);
        ui.goldText.text = SIS.DBManager.GetFunds("Gold").ToString();
        ui.DiamondsTxt.text = SIS.DBManager.GetFunds("Diamonds").ToString();
        ui.evoPanel.SetActive(false);
        LJoystick.SetActive(false);
        ui.blk.CrossFadeAlpha(1f, 1f, false);
        yield return new WaitForSeconds(7f);
            switch (slot)
            {
                case 1:
                    // The level is read under the slot's name before RecievePokemon and written
                    // back under the name the slot holds after the call. So if the call renames
                    // the slot, the new form's Level key gets the old level. Example: Slot1
                    // Charmander at 16 leaves CharmeleonLevel at 16 once Slot1 reads Charmeleon.
                    int oldLevel1 = ZPlayerPrefs.GetInt(p.Slot1 + "Level");
                    p.RecievePokemon(slot, PKM);
                    ZPlayerPrefs.SetInt(p.Slot1 + "Level", oldLevel1);
                    break;
                case 2:
                    int oldLevel2 = ZPlayerPrefs.GetInt(p.Slot2 + "Level");
                    p.RecievePokemon(slot, PKM);
                    ZPlayerPrefs.SetInt(p.Slot2 + "Level", oldLevel2);
                    break;
                case 3:
                    int oldLevel3 = ZPlayerPrefs.GetInt(p.Slot3 + "Level");
                    p.RecievePokemon(slot, PKM);
                    ZPlayerPrefs.SetInt(p.Slot3 + "Level", oldLevel3);
                    break;
                case 4:
                    int oldLevel4 = ZPlayerPrefs.GetInt(p.Slot4 + "Level");
                    p.RecievePokemon(slot, PKM);
                    ZPlayerPrefs.SetInt(p.Slot4 + "Level", oldLevel4);
                    break;
                case 5:
                    int oldLevel5 = ZPlayerPrefs.GetInt(p.Slot5 + "Level");
                    p.RecievePokemon(slot, PKM);
                    ZPlayerPrefs.SetInt(p.Slot5 + "Level", oldLevel5);
                    break;
                case 6:
                    int oldLevel6 = ZPlayerPrefs.GetInt(p.Slot6 + "Level");
                    p.RecievePokemon(slot, PKM);
                    ZPlayerPrefs.SetInt(p.Slot6 + "Level", oldLevel6);
                    break;
            }
        
        // The active member is set to the name passed in, the slot's next form.
        p.currentPokemon = PKM;
        // Fades back out over 1 s, and the message waits for that fade to finish before appearing.
        ui.blk.CrossFadeAlpha(0f, 1f, false);
        yield return new WaitForSeconds(1f);
        ui.GuiderText.gameObject.SetActive(true);
        ui.GuiderText.text = "Your Pixel Monster evolved! Come Again!";
        yield return new WaitForSeconds(2f);
        ui.GuiderText.gameObject.SetActive(false);
        LJoystick.SetActive(true);
        // Re-enables p.FP, which Wizard disabled, and recentres the joystick the same way LeaveW
        // does.
        p.FP.enabled = true;
        p.UJ.ResetJoystick();
        p.UJ.joystick.anchoredPosition = Vector2.zero;
        p.UJ.joystickBase.anchoredPosition = Vector2.zero;
        // regScreen, which OpenEvoPanel hid, is shown again as the last step.
        ui.regScreen.SetActive(true);
    }

    /// <summary>
    /// Picks the background clip from the PlayerPrefs Place string, then calls Play in every case.
    /// Play restarts the source from the beginning even when the clip has not changed. A place with
    /// no case keeps the previous clip. Several places share one clip: every Route case and
    /// BeforePewter use Route2, the three gym cases use BrockGym, and Nether, PixelmonTower,
    /// GhostCity and Olopton use NetherLution.
    /// </summary>
    public void MusicChecker()
    {
        switch (PlayerPrefs.GetString("Place"))
        {
            case "RockGym":
                BackGroundAudio.clip = AST.BrockGym;
                break;
            case "WaterGym":
                BackGroundAudio.clip = AST.BrockGym;
                break;
            case "GrassGym":
                BackGroundAudio.clip = AST.BrockGym;
                break;
            case "Pallet":
                BackGroundAudio.clip = AST.PalletTown;
                break;
            case "Viridian":
                BackGroundAudio.clip = AST.Viridian;
                break;
            case "ViridianForest":
                BackGroundAudio.clip = AST.ViridianForest;
                break;
            case "Route1":
                BackGroundAudio.clip = AST.Route2;
                break;
            case "Route2":
                BackGroundAudio.clip = AST.Route2;
                break;
            case "Route3":
                BackGroundAudio.clip = AST.Route2;
                break;
            case "Route8":
                BackGroundAudio.clip = AST.Route2;
                break;
            case "Route9":
                BackGroundAudio.clip = AST.Route2;
                break;
            case "Center":
                BackGroundAudio.clip = AST.Center;
                break;
            case "Mart":
                BackGroundAudio.clip = AST.Mart;
                break;
            case "BeforePewter":
                BackGroundAudio.clip = AST.Route2;
                break;
            case "Pewter":
                BackGroundAudio.clip = AST.PewterCity;
                break;
            case "Nether":
                BackGroundAudio.clip = AST.NetherLution;
                break;
            case "Cave":
                BackGroundAudio.clip = AST.Cave;
                break;
            case "Route7":
                BackGroundAudio.clip = AST.Route2;
                break;
            case "PixelmonTower":
                BackGroundAudio.clip = AST.NetherLution;
                break;
            case "GhostCity":
                BackGroundAudio.clip = AST.NetherLution;
                break;
            case "Olopton":
                BackGroundAudio.clip = AST.NetherLution;
                break;
        }
        BackGroundAudio.Play();
    }

    public void URLOpener( string s )
    {
        // Only the string Rate does anything. It opens the store listing and sets Rated to 1 right
        // away, whether or not the player goes on to rate. Any other string is ignored.
        if( s == "Rate" )
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.X.CM");
            PlayerPrefs.SetInt("Rated", 1);
        }
    }

    /// <summary>
    /// Makes the named object the new return spot and saves its name under this scene's key, the
    /// same key Start reads back, so the spot survives a reload. current is set before the lookup,
    /// so it changes even if Find returns null and the .transform access throws, in which case
    /// nothing is saved. In a scene other than the five listed, current and CenterReturnSpot change
    /// but no key is written.
    /// </summary>
    public void Sync( string n )
    {
        current = n;
        Transform target = GameObject.Find(n).transform;
        CenterReturnSpot = target;
        string loaded = Loader.SceneName();
        switch (loaded)
        {
            case "Outside":
                PlayerPrefs.SetString("Spot", n);
                break;
            case "Outside2":
                PlayerPrefs.SetString("Spot2", n);
                break;
            case "Outside3":
                PlayerPrefs.SetString("Spot3", n);
                break;
            case "Outside4":
                PlayerPrefs.SetString("Spot4", n);
                break;
            case "Outside5":
                PlayerPrefs.SetString("Spot5", n);
                break;
        }
    }
    /// <summary>
    /// Calls Ads_ with 1, the interstitial case, and then loads the Menu scene.
    /// </summary>
    public void Quit()
    {
        Ads_(1);
        Loader.Load("Menu");
    }
    /// <summary>
    /// Maps 1 to an interstitial and both 2 and 3 to a rewarded video. Any other number does
    /// nothing.
    /// </summary>
    public void Ads_( int i )
    {
        switch (i)
        {
            case 1:
                Ads.Interstitial();
                break;
            case 2:
                Ads.RewardVideo();
                break;
            case 3:
                Ads.RewardVideo();
                break;
        }
    }
}
