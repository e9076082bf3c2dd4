/*
 * Drives a six-slot party switching panel in which each slot pairs a label tN with a button bN.
 * Every time the panel is enabled, it writes stored health over maximum health into each label and
 * picks each button sprite from the slot's species name. It then disables the buttons of slots
 * whose stored health marks them as fainted or empty. The mode comes from comparing
 * Loader.SceneName() with "Multicraft": story mode reads Player_Story slots and UIHolder sprites,
 * and Multicraft reads a BattlePlayer found through PhotonViews and BattleUI sprites. Awake must
 * resolve those references before the first refresh, and Check must run before the availability
 * pass, which overwrites labels of unusable slots.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Put this component on the panel object that also carries an Animator with a state named
/// SwitchPanelUp. The twelve public Text and Button fields are never looked up in code, so all of
/// them must be assigned in the Inspector, because every refresh method reads or writes all six
/// label and button pairs without null checks.
/// </summary>
public class SwitchPanel : MonoBehaviour {

   /// <summary>
   /// Story-mode party source, found in Awake only when the scene is not Multicraft. Its Slot1 to
   /// Slot6 strings hold species names that serve both as switch keys for sprites and as prefixes
   /// of ZPlayerPrefs keys. It stays unassigned in Multicraft, so the story-mode branches must not
   /// run there or they would dereference null.
   /// </summary>
   Player_Story p;
    /// <summary>
    /// Multicraft party source, with the same Slot1 to Slot6 string fields as p. It is serialized,
    /// so it can be preset in the Inspector. Awake replaces it only when a locally owned PhotonView
    /// yields a match, so without such a view the Inspector value is what the Multicraft methods
    /// read.
    /// </summary>
    [SerializeField] BattlePlayer P;
    /// <summary>
    /// Sprite holder for story mode, found in Awake outside Multicraft. Check reads one sprite
    /// field from it for each recognised species name.
    /// </summary>
    UIHolder ui;
    /// <summary>
    /// Sprite holder for Multicraft, with the same sprite field names as UIHolder. In Multicraft,
    /// Awake reassigns it from the scene and so replaces any Inspector value. Check reads it only
    /// in that mode.
    /// </summary>
    [SerializeField] BattleUI bui;
    /// <summary>
    /// Animator taken from this same GameObject in Awake and used by OnEnable to replay the opening
    /// animation.
    /// </summary>
    Animator a;

    /// <summary>
    /// Slot labels: tN belongs to slot N. Check fills each with "health/max", and the availability
    /// pass then replaces the text with "Fainted" or "--" for slots that cannot be chosen.
    /// </summary>
    public Text t1, t2, t3, t4, t5, t6;

    /// <summary>
    /// Slot buttons: bN belongs to slot N. Check sets each button image's sprite, and the
    /// availability pass sets whether the button can be pressed.
    /// </summary>
    public Button b1, b2, b3, b4, b5, b6;

    /// <summary>
    /// Unity calls Awake before OnEnable and Start on the same component, so the references
    /// resolved here are ready for the first refresh. The later methods ask Loader.SceneName()
    /// again instead of storing the mode, so they pick the same branch only while that call keeps
    /// returning the same answer.
    /// </summary>
    void Awake()
    {
        // Multicraft mode resolves the networked player and BattleUI. The else branch resolves the
        // story-mode objects instead, so each mode leaves the other mode's references untouched.
        if (Loader.SceneName() == "Multicraft")
        {

            // FindObjectOfType returns one active BattleUI from the scene, or null if there is
            // none. A null here is only noticed later, when Check dereferences bui for a slot
            // whose species name matches a case.
            bui = FindObjectOfType<BattleUI>();

            
                // Scans every PhotonView in the scene and never breaks out of the loop. If several
                // locally owned views yield a BattlePlayer, each one overwrites P in turn and the
                // last one enumerated wins.
                foreach (PhotonView pv in FindObjectsOfType<PhotonView>())
            {
                // Only views owned by the local player are considered. The unbraced else below
                // binds to the inner GetComponent test, not to this owner test, so views owned by
                // other players are skipped entirely.
                if(pv.owner == PhotonNetwork.player)
                    if (pv.gameObject.GetComponent<BattlePlayer>() != null)
                    {
                        // Case one: the view sits on the same GameObject as the BattlePlayer, so
                        // that component is taken directly.
                        P = pv.gameObject.GetComponent<BattlePlayer>();
                    }
                    else
                        if (pv.transform.parent != null){
                        // Case two: the object has no BattlePlayer of its own but has a parent.
                        // GetComponentInParent searches the object and then its ancestors, so a
                        // BattlePlayer higher in the hierarchy is picked up. A view with neither a
                        // BattlePlayer nor a parent leaves P unchanged.
                        P = pv.gameObject.GetComponentInParent<BattlePlayer>();
                    }
            }


        }
        else
        {
            // Story mode takes the first Player_Story found in the scene as the party whose six
            // slots are shown.
            p = FindObjectOfType<Player_Story>();
            // Story mode takes the UIHolder whose sprite fields Check assigns to the buttons.
            ui = FindObjectOfType<UIHolder>();
        }


            // Fetched in both modes because OnEnable plays the animation either way. If the panel
            // object has no Animator, OnEnable throws at the Play call, after the labels and
            // buttons have already been refreshed.
            a = GetComponent <Animator>();
    }
	// Use this for initialization
	void Start () {

        // Start runs once, after the first OnEnable, so on first activation the full refresh runs
        // twice with the same stored values. Check must come before the availability call, because
        // the availability pass overwrites labels that Check has just written; in the reverse
        // order, "Fainted" and "--" would be replaced by health text.
        Check();
        // The story scene uses the p-based availability pass, and Multicraft uses the P-based
        // copy. Each pass needs its own reference set up by Awake.
        if (Loader.SceneName() != "Multicraft")
        {
            CheckAvailability();
        }
        else
            CheckAvailability2();
    }
    /// <summary>
    /// Runs on every activation, including reopening after TurnOff. ZPlayerPrefs is read again each
    /// time, so health that changed while the panel was hidden shows up as soon as it is shown
    /// again.
    /// </summary>
    private void OnEnable()
    {
        // Same order as in Start: labels and sprites first, then the availability pass, which may
        // overwrite the labels of disabled slots.
        Check();

        if (Loader.SceneName() != "Multicraft")
        {
            CheckAvailability();
        }
        else
            CheckAvailability2();
        // Layer -1 with normalized time 0 restarts the SwitchPanelUp state from its beginning on
        // every enable, even if the panel was disabled partway through the animation.
        a.Play("SwitchPanelUp", -1, 0);

    }

    /// <summary>
    /// Story-mode availability pass over the six slots of p, reading each slot's stored health
    /// under the key formed by its species name plus "Health". Health exactly -100 disables the
    /// button and shows "Fainted". Health 0, or for slots 2 to 6 an empty slot name, disables it
    /// and shows "--". Anything else enables it and keeps the "health/max" text from Check. For
    /// example, a stored value of 35 leaves the button usable and the label unchanged.
    /// </summary>
    void CheckAvailability()
    {
        // Keys are built from the species name, so for Slot1 "Pikachu" the key is "PikachuHealth".
        // Two slots holding the same species read the same key, so they share one health value and
        // therefore one availability result.
        float h1 = ZPlayerPrefs.GetFloat(p.Slot1 + "Health");
        float h2 = ZPlayerPrefs.GetFloat(p.Slot2 + "Health");
        float h3 = ZPlayerPrefs.GetFloat(p.Slot3 + "Health");
        float h4 = ZPlayerPrefs.GetFloat(p.Slot4 + "Health");
        float h5 = ZPlayerPrefs.GetFloat(p.Slot5 + "Health");
        float h6 = ZPlayerPrefs.GetFloat(p.Slot6 + "Health");
        // The comparison is exact float equality, so only a stored value of exactly -100 counts as
        // fainted; a value such as -99.5 falls through to the enabled branch.
        if (h1 == -100)
        {
            b1.interactable = false;
            t1.text = "Fainted";
        }
        else if (h1 == 0)
        {
            // Slot 1 is judged only by its health value. Unlike slots 2 to 6, it has no test for
            // an empty slot name.
            b1.interactable = false;
            t1.text = "--";
        }
        else
        {
            // The button is set back to interactable explicitly, because an earlier refresh may
            // have disabled it. Its label keeps the "health/max" text that Check wrote just
            // before.
            b1.interactable = true;
        }

        // The fainted test comes first, so a slot whose stored health is -100 shows "Fainted" even
        // if its name is empty.
        if (h2 == -100)
        {
            b2.interactable = false;
            t2.text = "Fainted";
        }
        else if (h2 == 0 || p.Slot2 == "")
        {
            // A slot is treated as empty either when its stored health is 0 or when its species
            // name is the empty string. Both cases are shown as "--" with the button disabled.
            b2.interactable = false;
            t2.text = "--";
        }
        else
        {
            b2.interactable = true;
        }

        // Slots 3 to 6 repeat the slot 2 rules with their own health values, slot names, labels
        // and buttons, so changing a rule means changing all of these blocks, plus the matching
        // blocks in CheckAvailability2.
        if (h3 == -100)
        {
            b3.interactable = false;
            t3.text = "Fainted";
        }
        else if (h3 == 0 || p.Slot3 == "")
        {
            b3.interactable = false;
            t3.text = "--";
        }
        else
        {
            b3.interactable = true;
        }

        if (h4 == -100)
        {
            b4.interactable = false;
            t4.text = "Fainted";
        }
        else if (h4 == 0 || p.Slot4 == "")
        {
            b4.interactable = false;
            t4.text = "--";
        }
        else
        {
            b4.interactable = true;
        }

        // Slot 5 follows the same order: the exact -100 test first, then zero health or empty
        // name, then enabled.
        if (h5 == -100)
        {
            b5.interactable = false;
            t5.text = "Fainted";
        }
        else if (h5 == 0 || p.Slot5 == "")
        {
            b5.interactable = false;
            t5.text = "--";
        }
        else
        {
            b5.interactable = true;
        }

        // Slot 6 is the last pair. After this block, every button has had its interactable state
        // set, so no state from a previous refresh survives.
        if (h6 == -100)
        {
            b6.interactable = false;

            t6.text = "Fainted";
        }
        else if (h6 == 0 || p.Slot6 == "")
        {
            b6.interactable = false;

            t6.text = "--";
        }

        else
        {
            // Enabled here only when health is neither -100 nor 0 and Slot6 is not empty.
            b6.interactable = true;
        }

    }

    /// <summary>
    /// Multicraft copy of CheckAvailability with identical rules, reading slot names from P instead
    /// of p. P must be non-null at this point, which depends on Awake having found a locally owned
    /// view or on an Inspector value.
    /// </summary>
    void CheckAvailability2()
    {
        // Uses the same species-name plus "Health" key format as story mode. Health stored under a
        // species name is therefore read identically in both modes.
        float h1 = ZPlayerPrefs.GetFloat(P.Slot1 + "Health");
        float h2 = ZPlayerPrefs.GetFloat(P.Slot2 + "Health");
        float h3 = ZPlayerPrefs.GetFloat(P.Slot3 + "Health");
        float h4 = ZPlayerPrefs.GetFloat(P.Slot4 + "Health");
        float h5 = ZPlayerPrefs.GetFloat(P.Slot5 + "Health");
        float h6 = ZPlayerPrefs.GetFloat(P.Slot6 + "Health");
        // Same exact-equality test as story mode: only a stored -100 shows "Fainted".
        if (h1 == -100)
        {
            b1.interactable = false;
            t1.text = "Fainted";
        }
        else if (h1 == 0)
        {
            // As in story mode, slot 1 is tested only for zero health and never for an empty slot
            // name.
            b1.interactable = false;
            t1.text = "--";
        }
        else
        {
            b1.interactable = true;
        }

        // From slot 2 onward the empty-name test is added, and it is checked only after the
        // fainted test.
        if (h2 == -100)
        {
            b2.interactable = false;
            t2.text = "Fainted";
        }
        else if (h2 == 0 || P.Slot2 == "")
        {
            b2.interactable = false;
            t2.text = "--";
        }
        else
        {
            b2.interactable = true;
        }

        if (h3 == -100)
        {
            b3.interactable = false;
            t3.text = "Fainted";
        }
        else if (h3 == 0 || P.Slot3 == "")
        {
            b3.interactable = false;
            t3.text = "--";
        }
        else
        {
            b3.interactable = true;
        }

        if (h4 == -100)
        {
            b4.interactable = false;
            t4.text = "Fainted";
        }
        else if (h4 == 0 || P.Slot4 == "")
        {
            b4.interactable = false;
            t4.text = "--";
        }
        else
        {
            b4.interactable = true;
        }

        if (h5 == -100)
        {
            b5.interactable = false;
            t5.text = "Fainted";
        }
        else if (h5 == 0 || P.Slot5 == "")
        {
            b5.interactable = false;
            t5.text = "--";
        }
        else
        {
            b5.interactable = true;
        }

        // The slot 6 block completes the pass; all six buttons end up with an explicitly set
        // interactable state.
        if (h6 == -100)
        {
            b6.interactable = false;

            t6.text = "Fainted";
        }
        else if (h6 == 0 || P.Slot6 == "")
        {
            b6.interactable = false;

            t6.text = "--";
        }

        else
        {
            b6.interactable = true;
        }

    }

    /// <summary>
    /// Writes every slot label as stored health, a slash, and PokemonStats.MaxHealth for the
    /// species at its stored level, then picks each button sprite by matching the species name. The
    /// story branch and the Multicraft branch each hold six switches, one per slot, that differ
    /// only in the party and sprite-holder references. Its label text is provisional: the
    /// availability pass that follows replaces it for fainted and empty slots.
    /// </summary>
    void Check()
    {
        // The mode is chosen again here from the scene name, independently of Awake, so p and ui
        // must be set whenever this branch runs.
        if (Loader.SceneName() != "Multicraft")
        {
            // Concatenation formats the stored float as text. For example, if "PikachuHealth"
            // holds 35 and MaxHealth for Pikachu at the level stored under "PikachuLevel" returns
            // 40, the label reads "35/40"; a stored 12.5 would show as "12.5/40".
            t1.text = ZPlayerPrefs.GetFloat(p.Slot1 + "Health") + "/" + PokemonStats.MaxHealth(p.Slot1, ZPlayerPrefs.GetInt(p.Slot1 + "Level"));
            t2.text = ZPlayerPrefs.GetFloat(p.Slot2 + "Health") + "/" + PokemonStats.MaxHealth(p.Slot2, ZPlayerPrefs.GetInt(p.Slot2 + "Level"));
            t3.text = ZPlayerPrefs.GetFloat(p.Slot3 + "Health") + "/" + PokemonStats.MaxHealth(p.Slot3, ZPlayerPrefs.GetInt(p.Slot3 + "Level"));
            t4.text = ZPlayerPrefs.GetFloat(p.Slot4 + "Health") + "/" + PokemonStats.MaxHealth(p.Slot4, ZPlayerPrefs.GetInt(p.Slot4 + "Level"));
            t5.text = ZPlayerPrefs.GetFloat(p.Slot5 + "Health") + "/" + PokemonStats.MaxHealth(p.Slot5, ZPlayerPrefs.GetInt(p.Slot5 + "Level"));
            t6.text = ZPlayerPrefs.GetFloat(p.Slot6 + "Health") + "/" + PokemonStats.MaxHealth(p.Slot6, ZPlayerPrefs.GetInt(p.Slot6 + "Level"));
            // A string switch matches the exact, case-sensitive species name. A name that matches
            // no case, including an empty slot, leaves the button's previous sprite in place; that
            // stale image then appears next to the "--" label written later.
            switch (p.Slot1)
            {
                case "Bulbasaur":
                    b1.image.sprite = ui.bulbasaur;
                    break;
                case "Ivysaur":
                    b1.image.sprite = ui.ivysaur;
                    break;
                case "Venusaur":
                    b1.image.sprite = ui.venusaur;
                    break;
                case "Charmander":
                    b1.image.sprite = ui.charmander;
                    break;
                case "Charmeleon":
                    b1.image.sprite = ui.charmeleon;
                    break;
                case "Charizard":
                    b1.image.sprite = ui.charizard;
                    break;
                case "Squirtle":
                    b1.image.sprite = ui.squirtle;
                    break;
                case "Wartortle":
                    b1.image.sprite = ui.wartortle;
                    break;
                case "Blastoise":
                    b1.image.sprite = ui.blastoise;
                    break;
                case "Caterpie":
                    b1.image.sprite = ui.caterpie;
                    break;
                case "Metapod":
                    // The Metapod case reads the holder field named metapad, so the sprite field
                    // in both holders must keep that name.
                    b1.image.sprite = ui.metapad;
                    break;
                case "Pidgey":
                    b1.image.sprite = ui.pidgey;
                    break;
                case "Pidgeotto":
                    b1.image.sprite = ui.pidgeotto;
                    break;
                case "Pidgeot":
                    b1.image.sprite = ui.pidgeot;
                    break;
                case "Rattata":
                    b1.image.sprite = ui.rattata;
                    break;
                case "Raticate":
                    b1.image.sprite = ui.raticate;
                    break;
                case "Spearow":
                    b1.image.sprite = ui.spearow;
                    break;
                case "Fearow":
                    b1.image.sprite = ui.fearow;
                    break;
                case "Ekans":
                    b1.image.sprite = ui.ekans;
                    break;
                case "Arbok":
                    b1.image.sprite = ui.arbok;
                    break;
                case "Pikachu":
                    b1.image.sprite = ui.pikachu;
                    break;
                case "Nidoran":
                    b1.image.sprite = ui.nidoran;
                    break;
                case "Nidorina":
                    b1.image.sprite = ui.nidorina;
                    break;
                case "Jigglypuff":
                    // The Jigglypuff case reads the holder field named jiggly rather than a field
                    // matching the species spelling.
                    b1.image.sprite = ui.jiggly;
                    break;
                case "Zubat":
                    b1.image.sprite = ui.zubat;
                    break;
                case "Golbat":
                    b1.image.sprite = ui.golbat;
                    break;
                case "Paras":
                    b1.image.sprite = ui.paras;
                    break;
                case "Mankey":
                    b1.image.sprite = ui.mankey;
                    break;
                case "Growlithe":
                    b1.image.sprite = ui.growlithe;
                    break;
                case "Abra":
                    b1.image.sprite = ui.abra;
                    break;
                case "Geodude":
                    b1.image.sprite = ui.geodude;
                    break;
                case "Graveler":
                    b1.image.sprite = ui.graveler;
                    break;
                case "Onix":
                    b1.image.sprite = ui.onix;
                    break;



            }
            // Slot 2 uses the same mapping as slot 1. Adding a species means adding a case to all
            // twelve switches in this method and a matching sprite field to both UIHolder and
            // BattleUI.
            switch (p.Slot2)
            {
                case "Bulbasaur":
                    b2.image.sprite = ui.bulbasaur;
                    break;
                case "Ivysaur":
                    b2.image.sprite = ui.ivysaur;
                    break;
                case "Venusaur":
                    b2.image.sprite = ui.venusaur;
                    break;
                case "Charmander":
                    b2.image.sprite = ui.charmander;
                    break;
                case "Charmeleon":
                    b2.image.sprite = ui.charmeleon;
                    break;
                case "Charizard":
                    b2.image.sprite = ui.charizard;
                    break;
                case "Squirtle":
                    b2.image.sprite = ui.squirtle;
                    break;
                case "Wartortle":
                    b2.image.sprite = ui.wartortle;
                    break;
                case "Blastoise":
                    b2.image.sprite = ui.blastoise;
                    break;
                case "Caterpie":
                    b2.image.sprite = ui.caterpie;
                    break;
                case "Metapod":
                    b2.image.sprite = ui.metapad;
                    break;
                case "Pidgey":
                    b2.image.sprite = ui.pidgey;
                    break;
                case "Pidgeotto":
                    b2.image.sprite = ui.pidgeotto;
                    break;
                case "Pidgeot":
                    b2.image.sprite = ui.pidgeot;
                    break;
                case "Rattata":
                    b2.image.sprite = ui.rattata;
                    break;
                case "Raticate":
                    b2.image.sprite = ui.raticate;
                    break;
                case "Spearow":
                    b2.image.sprite = ui.spearow;
                    break;
                case "Fearow":
                    b2.image.sprite = ui.fearow;
                    break;
                case "Ekans":
                    b2.image.sprite = ui.ekans;
                    break;
                case "Arbok":
                    b2.image.sprite = ui.arbok;
                    break;
                case "Pikachu":
                    b2.image.sprite = ui.pikachu;
                    break;
                case "Nidoran":
                    b2.image.sprite = ui.nidoran;
                    break;
                case "Nidorina":
                    b2.image.sprite = ui.nidorina;
                    break;
                case "Jigglypuff":
                    b2.image.sprite = ui.jiggly;
                    break;
                case "Zubat":
                    b2.image.sprite = ui.zubat;
                    break;
                case "Golbat":
                    b2.image.sprite = ui.golbat;
                    break;
                case "Paras":
                    b2.image.sprite = ui.paras;
                    break;
                case "Mankey":
                    b2.image.sprite = ui.mankey;
                    break;
                case "Growlithe":
                    b2.image.sprite = ui.growlithe;
                    break;
                case "Abra":
                    b2.image.sprite = ui.abra;
                    break;
                case "Geodude":
                    b2.image.sprite = ui.geodude;
                    break;
                case "Graveler":
                    b2.image.sprite = ui.graveler;
                    break;
                case "Onix":
                    b2.image.sprite = ui.onix;
                    break;

            }
            // Slot 3 mapping, identical to the others apart from the target button. Each switch is
            // independent, so the order in which slots are processed does not matter.
            switch (p.Slot3)
            {
                case "Bulbasaur":
                    b3.image.sprite = ui.bulbasaur;
                    break;
                case "Ivysaur":

                    b3.image.sprite = ui.ivysaur;
                    break;
                case "Venusaur":

                    b3.image.sprite = ui.venusaur;
                    break;
                case "Charmander":

                    b3.image.sprite = ui.charmander;
                    break;
                case "Charmeleon":

                    b3.image.sprite = ui.charmeleon;
                    break;
                case "Charizard":

                    b3.image.sprite = ui.charizard;
                    break;
                case "Squirtle":

                    b3.image.sprite = ui.squirtle;
                    break;
                case "Wartortle":

                    b3.image.sprite = ui.wartortle;
                    break;
                case "Blastoise":

                    b3.image.sprite = ui.blastoise;
                    break;
                case "Caterpie":

                    b3.image.sprite = ui.caterpie;
                    break;
                case "Metapod":

                    b3.image.sprite = ui.metapad;
                    break;
                case "Pidgey":

                    b3.image.sprite = ui.pidgey;
                    break;
                case "Pidgeotto":

                    b3.image.sprite = ui.pidgeotto;
                    break;
                case "Pidgeot":

                    b3.image.sprite = ui.pidgeot;
                    break;
                case "Rattata":

                    b3.image.sprite = ui.rattata;
                    break;
                case "Raticate":

                    b3.image.sprite = ui.raticate;
                    break;
                case "Spearow":

                    b3.image.sprite = ui.spearow;
                    break;
                case "Fearow":

                    b3.image.sprite = ui.fearow;
                    break;
                case "Ekans":

                    b3.image.sprite = ui.ekans;
                    break;
                case "Arbok":

                    b3.image.sprite = ui.arbok;
                    break;
                case "Pikachu":

                    b3.image.sprite = ui.pikachu;
                    break;
                case "Nidoran":

                    b3.image.sprite = ui.nidoran;
                    break;
                case "Nidorina":

                    b3.image.sprite = ui.nidorina;
                    break;
                case "Jigglypuff":

                    b3.image.sprite = ui.jiggly;
                    break;
                case "Zubat":

                    b3.image.sprite = ui.zubat;
                    break;
                case "Golbat":

                    b3.image.sprite = ui.golbat;
                    break;
                case "Paras":

                    b3.image.sprite = ui.paras;
                    break;
                case "Mankey":

                    b3.image.sprite = ui.mankey;
                    break;
                case "Growlithe":

                    b3.image.sprite = ui.growlithe;
                    break;
                case "Abra":

                    b3.image.sprite = ui.abra;
                    break;
                case "Geodude":

                    b3.image.sprite = ui.geodude;
                    break;
                case "Graveler":

                    b3.image.sprite = ui.graveler;
                    break;
                case "Onix":

                    b3.image.sprite = ui.onix;
                    break;

            }
            // Slot 4 mapping. As in every switch, the holder is dereferenced only inside a matched
            // case, so an unrecognised name never touches ui.
            switch (p.Slot4)
            {
                case "Bulbasaur":
                    b4.image.sprite = ui.bulbasaur;
                    break;
                case "Ivysaur":
                    
                    b4.image.sprite = ui.ivysaur;
                    break;
                case "Venusaur":
                    
                    b4.image.sprite = ui.venusaur;
                    break;
                case "Charmander":
                    
                    b4.image.sprite = ui.charmander;
                    break;
                case "Charmeleon":
                    
                    b4.image.sprite = ui.charmeleon;
                    break;
                case "Charizard":
                    
                    b4.image.sprite = ui.charizard;
                    break;
                case "Squirtle":
                    
                    b4.image.sprite = ui.squirtle;
                    break;
                case "Wartortle":
                    
                    b4.image.sprite = ui.wartortle;
                    break;
                case "Blastoise":
                    
                    b4.image.sprite = ui.blastoise;
                    break;
                case "Caterpie":
                    
                    b4.image.sprite = ui.caterpie;
                    break;
                case "Metapod":
                    
                    b4.image.sprite = ui.metapad;
                    break;
                case "Pidgey":
                    
                    b4.image.sprite = ui.pidgey;
                    break;
                case "Pidgeotto":
                    
                    b4.image.sprite = ui.pidgeotto;
                    break;
                case "Pidgeot":
                    
                    b4.image.sprite = ui.pidgeot;
                    break;
                case "Rattata":
                    
                    b4.image.sprite = ui.rattata;
                    break;
                case "Raticate":
                    
                    b4.image.sprite = ui.raticate;
                    break;
                case "Spearow":
                    
                    b4.image.sprite = ui.spearow;
                    break;
                case "Fearow":
                    
                    b4.image.sprite = ui.fearow;
                    break;
                case "Ekans":
                    
                    b4.image.sprite = ui.ekans;
                    break;
                case "Arbok":
                    
                    b4.image.sprite = ui.arbok;
                    break;
                case "Pikachu":
                    
                    b4.image.sprite = ui.pikachu;
                    break;
                case "Nidoran":
                    
                    b4.image.sprite = ui.nidoran;
                    break;
                case "Nidorina":
                    
                    b4.image.sprite = ui.nidorina;
                    break;
                case "Jigglypuff":
                    
                    b4.image.sprite = ui.jiggly;
                    break;
                case "Zubat":
                    
                    b4.image.sprite = ui.zubat;
                    break;
                case "Golbat":
                    
                    b4.image.sprite = ui.golbat;
                    break;
                case "Paras":
                    
                    b4.image.sprite = ui.paras;
                    break;
                case "Mankey":
                    
                    b4.image.sprite = ui.mankey;
                    break;
                case "Growlithe":
                    
                    b4.image.sprite = ui.growlithe;
                    break;
                case "Abra":
                    
                    b4.image.sprite = ui.abra;
                    break;
                case "Geodude":
                    
                    b4.image.sprite = ui.geodude;
                    break;
                case "Graveler":
                    
                    b4.image.sprite = ui.graveler;
                    break;
                case "Onix":
                    
                    b4.image.sprite = ui.onix;
                    break;

            }
            // Slot 5 mapping. Two slots holding the same species receive the same sprite object
            // from the holder.
            switch (p.Slot5)
            {
                case "Bulbasaur":
                    b5.image.sprite = ui.bulbasaur;
                    break;
                case "Ivysaur":
                    
                    b5.image.sprite = ui.ivysaur;
                    break;
                case "Venusaur":
                    
                    b5.image.sprite = ui.venusaur;
                    break;
                case "Charmander":
                    
                    b5.image.sprite = ui.charmander;
                    break;
                case "Charmeleon":
                    
                    b5.image.sprite = ui.charmeleon;
                    break;
                case "Charizard":
                    
                    b5.image.sprite = ui.charizard;
                    break;
                case "Squirtle":
                    
                    b5.image.sprite = ui.squirtle;
                    break;
                case "Wartortle":
                    
                    b5.image.sprite = ui.wartortle;
                    break;
                case "Blastoise":
                    
                    b5.image.sprite = ui.blastoise;
                    break;
                case "Caterpie":
                    
                    b5.image.sprite = ui.caterpie;
                    break;
                case "Metapod":
                    
                    b5.image.sprite = ui.metapad;
                    break;
                case "Pidgey":
                    
                    b5.image.sprite = ui.pidgey;
                    break;
                case "Pidgeotto":
                    
                    b5.image.sprite = ui.pidgeotto;
                    break;
                case "Pidgeot":
                    
                    b5.image.sprite = ui.pidgeot;
                    break;
                case "Rattata":
                    
                    b5.image.sprite = ui.rattata;
                    break;
                case "Raticate":
                    
                    b5.image.sprite = ui.raticate;
                    break;
                case "Spearow":
                    
                    b5.image.sprite = ui.spearow;
                    break;
                case "Fearow":
                    
                    b5.image.sprite = ui.fearow;
                    break;
                case "Ekans":
                    
                    b5.image.sprite = ui.ekans;
                    break;
                case "Arbok":
                    
                    b5.image.sprite = ui.arbok;
                    break;
                case "Pikachu":
                    
                    b5.image.sprite = ui.pikachu;
                    break;
                case "Nidoran":
                    
                    b5.image.sprite = ui.nidoran;
                    break;
                case "Nidorina":
                    
                    b5.image.sprite = ui.nidorina;
                    break;
                case "Jigglypuff":
                    
                    b5.image.sprite = ui.jiggly;
                    break;
                case "Zubat":
                    
                    b5.image.sprite = ui.zubat;
                    break;
                case "Golbat":
                    
                    b5.image.sprite = ui.golbat;
                    break;
                case "Paras":
                    
                    b5.image.sprite = ui.paras;
                    break;
                case "Mankey":
                    
                    b5.image.sprite = ui.mankey;
                    break;
                case "Growlithe":
                    
                    b5.image.sprite = ui.growlithe;
                    break;
                case "Abra":
                    
                    b5.image.sprite = ui.abra;
                    break;
                case "Geodude":
                    
                    b5.image.sprite = ui.geodude;
                    break;
                case "Graveler":
                    
                    b5.image.sprite = ui.graveler;
                    break;
                case "Onix":
                    
                    b5.image.sprite = ui.onix;
                    break;

            }
            // Slot 6 mapping, the last switch in story mode. After it, every button whose slot
            // name matched has a fresh sprite, and every other button keeps its old one.
            switch (p.Slot6)
            {
                case "Bulbasaur":
                    b6.image.sprite = ui.bulbasaur;
                    break;
                case "Ivysaur":

                    b6.image.sprite = ui.ivysaur;
                    break;
                case "Venusaur":

                    b6.image.sprite = ui.venusaur;
                    break;
                case "Charmander":

                    b6.image.sprite = ui.charmander;
                    break;
                case "Charmeleon":

                    b6.image.sprite = ui.charmeleon;
                    break;
                case "Charizard":

                    b6.image.sprite = ui.charizard;
                    break;
                case "Squirtle":

                    b6.image.sprite = ui.squirtle;
                    break;
                case "Wartortle":

                    b6.image.sprite = ui.wartortle;
                    break;
                case "Blastoise":

                    b6.image.sprite = ui.blastoise;
                    break;
                case "Caterpie":

                    b6.image.sprite = ui.caterpie;
                    break;
                case "Metapod":

                    b6.image.sprite = ui.metapad;
                    break;
                case "Pidgey":

                    b6.image.sprite = ui.pidgey;
                    break;
                case "Pidgeotto":

                    b6.image.sprite = ui.pidgeotto;
                    break;
                case "Pidgeot":

                    b6.image.sprite = ui.pidgeot;
                    break;
                case "Rattata":

                    b6.image.sprite = ui.rattata;
                    break;
                case "Raticate":

                    b6.image.sprite = ui.raticate;
                    break;
                case "Spearow":

                    b6.image.sprite = ui.spearow;
                    break;
                case "Fearow":

                    b6.image.sprite = ui.fearow;
                    break;
                case "Ekans":

                    b6.image.sprite = ui.ekans;
                    break;
                case "Arbok":

                    b6.image.sprite = ui.arbok;
                    break;
                case "Pikachu":

                    b6.image.sprite = ui.pikachu;
                    break;
                case "Nidoran":

                    b6.image.sprite = ui.nidoran;
                    break;
                case "Nidorina":

                    b6.image.sprite = ui.nidorina;
                    break;
                case "Jigglypuff":

                    b6.image.sprite = ui.jiggly;
                    break;
                case "Zubat":

                    b6.image.sprite = ui.zubat;
                    break;
                case "Golbat":

                    b6.image.sprite = ui.golbat;
                    break;
                case "Paras":

                    b6.image.sprite = ui.paras;
                    break;
                case "Mankey":

                    b6.image.sprite = ui.mankey;
                    break;
                case "Growlithe":

                    b6.image.sprite = ui.growlithe;
                    break;
                case "Abra":

                    b6.image.sprite = ui.abra;
                    break;
                case "Geodude":

                    b6.image.sprite = ui.geodude;
                    break;
                case "Graveler":

                    b6.image.sprite = ui.graveler;
                    break;
                case "Onix":

                    b6.image.sprite = ui.onix;
                    break;

            }
        }

        else
        {
            // Multicraft labels use the same key scheme as story mode, with species name plus
            // "Health" and "Level", but take the slot names from P. The text is again provisional
            // until CheckAvailability2 runs.
            t1.text = ZPlayerPrefs.GetFloat(P.Slot1 + "Health") + "/" + PokemonStats.MaxHealth(P.Slot1, ZPlayerPrefs.GetInt(P.Slot1 + "Level"));
            t2.text = ZPlayerPrefs.GetFloat(P.Slot2 + "Health") + "/" + PokemonStats.MaxHealth(P.Slot2, ZPlayerPrefs.GetInt(P.Slot2 + "Level"));
            t3.text = ZPlayerPrefs.GetFloat(P.Slot3 + "Health") + "/" + PokemonStats.MaxHealth(P.Slot3, ZPlayerPrefs.GetInt(P.Slot3 + "Level"));
            t4.text = ZPlayerPrefs.GetFloat(P.Slot4 + "Health") + "/" + PokemonStats.MaxHealth(P.Slot4, ZPlayerPrefs.GetInt(P.Slot4 + "Level"));
            t5.text = ZPlayerPrefs.GetFloat(P.Slot5 + "Health") + "/" + PokemonStats.MaxHealth(P.Slot5, ZPlayerPrefs.GetInt(P.Slot5 + "Level"));
            t6.text = ZPlayerPrefs.GetFloat(P.Slot6 + "Health") + "/" + PokemonStats.MaxHealth(P.Slot6, ZPlayerPrefs.GetInt(P.Slot6 + "Level"));
            // In Multicraft the sprites come from bui. A null bui only throws once a slot name
            // matches a case, because unmatched names never reach a bui field access.
            switch (P.Slot1)
            {
                case "Bulbasaur":
                    b1.image.sprite = bui.bulbasaur;
                    break;
                case "Ivysaur":
                    b1.image.sprite = bui.ivysaur;
                    break;
                case "Venusaur":
                    b1.image.sprite = bui.venusaur;
                    break;
                case "Charmander":
                    b1.image.sprite = bui.charmander;
                    break;
                case "Charmeleon":
                    b1.image.sprite = bui.charmeleon;
                    break;
                case "Charizard":
                    b1.image.sprite = bui.charizard;
                    break;
                case "Squirtle":
                    b1.image.sprite = bui.squirtle;
                    break;
                case "Wartortle":
                    b1.image.sprite = bui.wartortle;
                    break;
                case "Blastoise":
                    b1.image.sprite = bui.blastoise;
                    break;
                case "Caterpie":
                    b1.image.sprite = bui.caterpie;
                    break;
                case "Metapod":
                    // Same metapad field name as on the story-mode holder; BattleUI must declare
                    // it under that exact name.
                    b1.image.sprite = bui.metapad;
                    break;
                case "Pidgey":
                    b1.image.sprite = bui.pidgey;
                    break;
                case "Pidgeotto":
                    b1.image.sprite = bui.pidgeotto;
                    break;
                case "Pidgeot":
                    b1.image.sprite = bui.pidgeot;
                    break;
                case "Rattata":
                    b1.image.sprite = bui.rattata;
                    break;
                case "Raticate":
                    b1.image.sprite = bui.raticate;
                    break;
                case "Spearow":
                    b1.image.sprite = bui.spearow;
                    break;
                case "Fearow":
                    b1.image.sprite = bui.fearow;
                    break;
                case "Ekans":
                    b1.image.sprite = bui.ekans;
                    break;
                case "Arbok":
                    b1.image.sprite = bui.arbok;
                    break;
                case "Pikachu":
                    b1.image.sprite = bui.pikachu;
                    break;
                case "Nidoran":
                    b1.image.sprite = bui.nidoran;
                    break;
                case "Nidorina":
                    b1.image.sprite = bui.nidorina;
                    break;
                case "Jigglypuff":
                    // Same jiggly field name as on UIHolder, read for the Jigglypuff slot.
                    b1.image.sprite = bui.jiggly;
                    break;
                case "Zubat":
                    b1.image.sprite = bui.zubat;
                    break;
                case "Golbat":
                    b1.image.sprite = bui.golbat;
                    break;
                case "Paras":
                    b1.image.sprite = bui.paras;
                    break;
                case "Mankey":
                    b1.image.sprite = bui.mankey;
                    break;
                case "Growlithe":
                    b1.image.sprite = bui.growlithe;
                    break;
                case "Abra":
                    b1.image.sprite = bui.abra;
                    break;
                case "Geodude":
                    b1.image.sprite = bui.geodude;
                    break;
                case "Graveler":
                    b1.image.sprite = bui.graveler;
                    break;
                case "Onix":
                    b1.image.sprite = bui.onix;
                    break;
            }

            // Slot 2 in Multicraft. Keep its case list identical to the story-mode switch, or a
            // species would show a sprite in one mode and keep a stale one in the other.
            switch (P.Slot2)
            {
                case "Bulbasaur":
                    b2.image.sprite = bui.bulbasaur;
                    break;
                case "Ivysaur":
                    b2.image.sprite = bui.ivysaur;
                    break;
                case "Venusaur":
                    b2.image.sprite = bui.venusaur;
                    break;
                case "Charmander":
                    b2.image.sprite = bui.charmander;
                    break;
                case "Charmeleon":
                    b2.image.sprite = bui.charmeleon;
                    break;
                case "Charizard":
                    b2.image.sprite = bui.charizard;
                    break;
                case "Squirtle":
                    b2.image.sprite = bui.squirtle;
                    break;
                case "Wartortle":
                    b2.image.sprite = bui.wartortle;
                    break;
                case "Blastoise":
                    b2.image.sprite = bui.blastoise;
                    break;
                case "Caterpie":
                    b2.image.sprite = bui.caterpie;
                    break;
                case "Metapod":
                    b2.image.sprite = bui.metapad;
                    break;
                case "Pidgey":
                    b2.image.sprite = bui.pidgey;
                    break;
                case "Pidgeotto":
                    b2.image.sprite = bui.pidgeotto;
                    break;
                case "Pidgeot":
                    b2.image.sprite = bui.pidgeot;
                    break;
                case "Rattata":
                    b2.image.sprite = bui.rattata;
                    break;
                case "Raticate":
                    b2.image.sprite = bui.raticate;
                    break;
                case "Spearow":
                    b2.image.sprite = bui.spearow;
                    break;
                case "Fearow":
                    b2.image.sprite = bui.fearow;
                    break;
                case "Ekans":
                    b2.image.sprite = bui.ekans;
                    break;
                case "Arbok":
                    b2.image.sprite = bui.arbok;
                    break;
                case "Pikachu":
                    b2.image.sprite = bui.pikachu;
                    break;
                case "Nidoran":
                    b2.image.sprite = bui.nidoran;
                    break;
                case "Nidorina":
                    b2.image.sprite = bui.nidorina;
                    break;
                case "Jigglypuff":
                    b2.image.sprite = bui.jiggly;
                    break;
                case "Zubat":
                    b2.image.sprite = bui.zubat;
                    break;
                case "Golbat":
                    b2.image.sprite = bui.golbat;
                    break;
                case "Paras":
                    b2.image.sprite = bui.paras;
                    break;
                case "Mankey":
                    b2.image.sprite = bui.mankey;
                    break;
                case "Growlithe":
                    b2.image.sprite = bui.growlithe;
                    break;
                case "Abra":
                    b2.image.sprite = bui.abra;
                    break;
                case "Geodude":
                    b2.image.sprite = bui.geodude;
                    break;
                case "Graveler":
                    b2.image.sprite = bui.graveler;
                    break;
                case "Onix":
                    b2.image.sprite = bui.onix;
                    break;
            }

            // Slot 3 in Multicraft; an empty or unrecognised name leaves b3's current sprite
            // untouched.
            switch (P.Slot3)
            {
                case "Bulbasaur":
                    b3.image.sprite = bui.bulbasaur;
                    break;
                case "Ivysaur":
                    b3.image.sprite = bui.ivysaur;
                    break;
                case "Venusaur":
                    b3.image.sprite = bui.venusaur;
                    break;
                case "Charmander":
                    b3.image.sprite = bui.charmander;
                    break;
                case "Charmeleon":
                    b3.image.sprite = bui.charmeleon;
                    break;
                case "Charizard":
                    b3.image.sprite = bui.charizard;
                    break;
                case "Squirtle":
                    b3.image.sprite = bui.squirtle;
                    break;
                case "Wartortle":
                    b3.image.sprite = bui.wartortle;
                    break;
                case "Blastoise":
                    b3.image.sprite = bui.blastoise;
                    break;
                case "Caterpie":
                    b3.image.sprite = bui.caterpie;
                    break;
                case "Metapod":
                    b3.image.sprite = bui.metapad;
                    break;
                case "Pidgey":
                    b3.image.sprite = bui.pidgey;
                    break;
                case "Pidgeotto":
                    b3.image.sprite = bui.pidgeotto;
                    break;
                case "Pidgeot":
                    b3.image.sprite = bui.pidgeot;
                    break;
                case "Rattata":
                    b3.image.sprite = bui.rattata;
                    break;
                case "Raticate":
                    b3.image.sprite = bui.raticate;
                    break;
                case "Spearow":
                    b3.image.sprite = bui.spearow;
                    break;
                case "Fearow":
                    b3.image.sprite = bui.fearow;
                    break;
                case "Ekans":
                    b3.image.sprite = bui.ekans;
                    break;
                case "Arbok":
                    b3.image.sprite = bui.arbok;
                    break;
                case "Pikachu":
                    b3.image.sprite = bui.pikachu;
                    break;
                case "Nidoran":
                    b3.image.sprite = bui.nidoran;
                    break;
                case "Nidorina":
                    b3.image.sprite = bui.nidorina;
                    break;
                case "Jigglypuff":
                    b3.image.sprite = bui.jiggly;
                    break;
                case "Zubat":
                    b3.image.sprite = bui.zubat;
                    break;
                case "Golbat":
                    b3.image.sprite = bui.golbat;
                    break;
                case "Paras":
                    b3.image.sprite = bui.paras;
                    break;
                case "Mankey":
                    b3.image.sprite = bui.mankey;
                    break;
                case "Growlithe":
                    b3.image.sprite = bui.growlithe;
                    break;
                case "Abra":
                    b3.image.sprite = bui.abra;
                    break;
                case "Geodude":
                    b3.image.sprite = bui.geodude;
                    break;
                case "Graveler":
                    b3.image.sprite = bui.graveler;
                    break;
                case "Onix":
                    b3.image.sprite = bui.onix;
                    break;

            }
            // Slot 4 in Multicraft, differing from slot 3 only in reading P.Slot4 and writing b4.
            switch (P.Slot4)
            {
                case "Bulbasaur":
                    b4.image.sprite = bui.bulbasaur;
                    break;
                case "Ivysaur":
                    b4.image.sprite = bui.ivysaur;
                    break;
                case "Venusaur":
                    b4.image.sprite = bui.venusaur;
                    break;
                case "Charmander":
                    b4.image.sprite = bui.charmander;
                    break;
                case "Charmeleon":
                    b4.image.sprite = bui.charmeleon;
                    break;
                case "Charizard":
                    b4.image.sprite = bui.charizard;
                    break;
                case "Squirtle":
                    b4.image.sprite = bui.squirtle;
                    break;
                case "Wartortle":
                    b4.image.sprite = bui.wartortle;
                    break;
                case "Blastoise":
                    b4.image.sprite = bui.blastoise;
                    break;
                case "Caterpie":
                    b4.image.sprite = bui.caterpie;
                    break;
                case "Metapod":
                    b4.image.sprite = bui.metapad;
                    break;
                case "Pidgey":
                    b4.image.sprite = bui.pidgey;
                    break;
                case "Pidgeotto":
                    b4.image.sprite = bui.pidgeotto;
                    break;
                case "Pidgeot":
                    b4.image.sprite = bui.pidgeot;
                    break;
                case "Rattata":
                    b4.image.sprite = bui.rattata;
                    break;
                case "Raticate":
                    b4.image.sprite = bui.raticate;
                    break;
                case "Spearow":
                    b4.image.sprite = bui.spearow;
                    break;
                case "Fearow":
                    b4.image.sprite = bui.fearow;
                    break;
                case "Ekans":
                    b4.image.sprite = bui.ekans;
                    break;
                case "Arbok":
                    b4.image.sprite = bui.arbok;
                    break;
                case "Pikachu":
                    b4.image.sprite = bui.pikachu;
                    break;
                case "Nidoran":
                    b4.image.sprite = bui.nidoran;
                    break;
                case "Nidorina":
                    b4.image.sprite = bui.nidorina;
                    break;
                case "Jigglypuff":
                    b4.image.sprite = bui.jiggly;
                    break;
                case "Zubat":
                    b4.image.sprite = bui.zubat;
                    break;
                case "Golbat":
                    b4.image.sprite = bui.golbat;
                    break;
                case "Paras":
                    b4.image.sprite = bui.paras;
                    break;
                case "Mankey":
                    b4.image.sprite = bui.mankey;
                    break;
                case "Growlithe":
                    b4.image.sprite = bui.growlithe;
                    break;
                case "Abra":
                    b4.image.sprite = bui.abra;
                    break;
                case "Geodude":
                    b4.image.sprite = bui.geodude;
                    break;
                case "Graveler":
                    b4.image.sprite = bui.graveler;
                    break;
                case "Onix":
                    b4.image.sprite = bui.onix;
                    break;

            }
            // Slot 5 in Multicraft; the case list matches every other switch in this method.
            switch (P.Slot5)
            {
                case "Bulbasaur":
                    b5.image.sprite = bui.bulbasaur;
                    break;
                case "Ivysaur":
                    b5.image.sprite = bui.ivysaur;
                    break;
                case "Venusaur":
                    b5.image.sprite = bui.venusaur;
                    break;
                case "Charmander":
                    b5.image.sprite = bui.charmander;
                    break;
                case "Charmeleon":
                    b5.image.sprite = bui.charmeleon;
                    break;
                case "Charizard":
                    b5.image.sprite = bui.charizard;
                    break;
                case "Squirtle":
                    b5.image.sprite = bui.squirtle;
                    break;
                case "Wartortle":
                    b5.image.sprite = bui.wartortle;
                    break;
                case "Blastoise":
                    b5.image.sprite = bui.blastoise;
                    break;
                case "Caterpie":
                    b5.image.sprite = bui.caterpie;
                    break;
                case "Metapod":
                    b5.image.sprite = bui.metapad;
                    break;
                case "Pidgey":
                    b5.image.sprite = bui.pidgey;
                    break;
                case "Pidgeotto":
                    b5.image.sprite = bui.pidgeotto;
                    break;
                case "Pidgeot":
                    b5.image.sprite = bui.pidgeot;
                    break;
                case "Rattata":
                    b5.image.sprite = bui.rattata;
                    break;
                case "Raticate":
                    b5.image.sprite = bui.raticate;
                    break;
                case "Spearow":
                    b5.image.sprite = bui.spearow;
                    break;
                case "Fearow":
                    b5.image.sprite = bui.fearow;
                    break;
                case "Ekans":
                    b5.image.sprite = bui.ekans;
                    break;
                case "Arbok":
                    b5.image.sprite = bui.arbok;
                    break;
                case "Pikachu":
                    b5.image.sprite = bui.pikachu;
                    break;
                case "Nidoran":
                    b5.image.sprite = bui.nidoran;
                    break;
                case "Nidorina":
                    b5.image.sprite = bui.nidorina;
                    break;
                case "Jigglypuff":
                    b5.image.sprite = bui.jiggly;
                    break;
                case "Zubat":
                    b5.image.sprite = bui.zubat;
                    break;
                case "Golbat":
                    b5.image.sprite = bui.golbat;
                    break;
                case "Paras":
                    b5.image.sprite = bui.paras;
                    break;
                case "Mankey":
                    b5.image.sprite = bui.mankey;
                    break;
                case "Growlithe":
                    b5.image.sprite = bui.growlithe;
                    break;
                case "Abra":
                    b5.image.sprite = bui.abra;
                    break;
                case "Geodude":
                    b5.image.sprite = bui.geodude;
                    break;
                case "Graveler":
                    b5.image.sprite = bui.graveler;
                    break;
                case "Onix":
                    b5.image.sprite = bui.onix;
                    break;

            }
            // Slot 6 in Multicraft, the final switch. Once it finishes, control returns to the
            // caller, which runs CheckAvailability2 next.
            switch (P.Slot6)
            {
                case "Bulbasaur":
                    b6.image.sprite = bui.bulbasaur;
                    break;
                case "Ivysaur":
                    b6.image.sprite = bui.ivysaur;
                    break;
                case "Venusaur":
                    b6.image.sprite = bui.venusaur;
                    break;
                case "Charmander":
                    b6.image.sprite = bui.charmander;
                    break;
                case "Charmeleon":
                    b6.image.sprite = bui.charmeleon;
                    break;
                case "Charizard":
                    b6.image.sprite = bui.charizard;
                    break;
                case "Squirtle":
                    b6.image.sprite = bui.squirtle;
                    break;
                case "Wartortle":
                    b6.image.sprite = bui.wartortle;
                    break;
                case "Blastoise":
                    b6.image.sprite = bui.blastoise;
                    break;
                case "Caterpie":
                    b6.image.sprite = bui.caterpie;
                    break;
                case "Metapod":
                    b6.image.sprite = bui.metapad;
                    break;
                case "Pidgey":
                    b6.image.sprite = bui.pidgey;
                    break;
                case "Pidgeotto":
                    b6.image.sprite = bui.pidgeotto;
                    break;
                case "Pidgeot":
                    b6.image.sprite = bui.pidgeot;
                    break;
                case "Rattata":
                    b6.image.sprite = bui.rattata;
                    break;
                case "Raticate":
                    b6.image.sprite = bui.raticate;
                    break;
                case "Spearow":
                    b6.image.sprite = bui.spearow;
                    break;
                case "Fearow":
                    b6.image.sprite = bui.fearow;
                    break;
                case "Ekans":
                    b6.image.sprite = bui.ekans;
                    break;
                case "Arbok":
                    b6.image.sprite = bui.arbok;
                    break;
                case "Pikachu":
                    b6.image.sprite = bui.pikachu;
                    break;
                case "Nidoran":
                    b6.image.sprite = bui.nidoran;
                    break;
                case "Nidorina":
                    b6.image.sprite = bui.nidorina;
                    break;
                case "Jigglypuff":
                    b6.image.sprite = bui.jiggly;
                    break;
                case "Zubat":
                    b6.image.sprite = bui.zubat;
                    break;
                case "Golbat":
                    b6.image.sprite = bui.golbat;
                    break;
                case "Paras":
                    b6.image.sprite = bui.paras;
                    break;
                case "Mankey":
                    b6.image.sprite = bui.mankey;
                    break;
                case "Growlithe":
                    b6.image.sprite = bui.growlithe;
                    break;
                case "Abra":
                    b6.image.sprite = bui.abra;
                    break;
                case "Geodude":
                    b6.image.sprite = bui.geodude;
                    break;
                case "Graveler":
                    b6.image.sprite = bui.graveler;
                    break;
                case "Onix":
                    b6.image.sprite = bui.onix;
                    break;

            }
        }
    }

    /// <summary>
    /// Deactivating the object hides the panel without resetting any labels, sprites or button
    /// states. The next activation fires OnEnable, which rewrites all of them from ZPlayerPrefs and
    /// replays the opening animation.
    /// </summary>
    public void TurnOff()
    {
        gameObject.SetActive(false);
    }
}
