/*
 * Runs a storage-box screen where the player swaps creatures between the box and a six-slot party
 * held by Player_Story. At start it sets the six slot icons from the party names. It then checks
 * every species: those with a saved level above zero show their sprite, the rest are disabled, and
 * any already in the party are greyed out. Current stores a chosen species name and opens the side
 * panel. ChangePokemon then writes that name into a slot and calls the CheckPanelScreen coroutine,
 * which repaints the slot icon and hides the panel two seconds later. Awake must find p before
 * Start reads it, and Current must set current before ChangePokemon uses it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Every Button, the three screen objects and the Animator must be assigned in the Inspector,
/// because no method checks them for null. Only ui has a fallback, in Awake.
/// </summary>
public class ComputerHolder : MonoBehaviour
{
    /// <summary>
    /// Holds every species sprite used by this class. If it is left empty in the Inspector, Awake
    /// looks one up in the scene.
    /// </summary>
    public UIHolder ui;
    /// <summary>
    /// Tracks which box screen is showing, from 1 to 3. Start sets it to 1, and after that only
    /// SwitchScreen changes it. Each change turns the old screen object off and the new one on.
    /// </summary>
    private int currentscreen;

    /// <summary>
    /// The side panel is shown and hidden by toggling this Animator's GameObject. Current replays
    /// its SidePanelAnim state each time the panel opens.
    /// </summary>
    public Animator sidePanelanim;
    /// <summary>
    /// These are the three box screens in paging order. After Start, only one is active, and each
    /// SwitchScreen step turns one off and one on, so this stays true.
    /// </summary>
    public GameObject one;
    public GameObject two;
    public GameObject three;

    /// <summary>
    /// There is one button per species in the box. CheckOneScreen gives each owned species its
    /// sprite and disables the unowned ones, and D disables any species already in the party. No
    /// code in this class sets interactable back to true.
    /// </summary>
    public Button charmander;
    public Button charmeleon;
    public Button charizard;
    public Button bulbasaur;
    public Button ivysaur;
    public Button venusaur;
    public Button squirtle;
    public Button wartortle;
    public Button blastoise;
    public Button caterpie;
    /// <summary>
    /// This field is named metapad, but it serves the species string Metapod: CheckOneScreen reads
    /// the key MetapodLevel for it, and D reaches it through the case "Metapod".
    /// </summary>
    public Button metapad;
    public Button butterfree;
    public Button pidgey;
    public Button pidgeotto;
    public Button pidgeot;
    public Button rattata;
    public Button raticate;
    public Button spearow;
    public Button fearow;
    public Button ekans;
    public Button arbok;
    public Button pikachu;
    public Button nidoran;
    public Button nidorina;
    public Button nidoqueen;
    /// <summary>
    /// This is the button for the species string Jigglypuff. CheckOneScreen reads the key
    /// JigglypuffLevel for it.
    /// </summary>
    public Button jiggly;
    public Button zubat;
    public Button golbat;
    public Button oddish;
    public Button mankey;
    public Button abra;
    public Button geodude;
    public Button graveler;
    public Button onix;
    public Button paras;

    /// <summary>
    /// These are the icons for party slots 1 to 6, paired with Player_Story.Slot1 to Slot6.
    /// CheckPanel and CheckPanelScreen pick their sprites from the species names held in those
    /// slots.
    /// </summary>
    public Button sidePanel1;
    public Button sidePanel2;
    public Button sidePanel3;
    public Button sidePanel4;
    public Button sidePanel5;
    public Button sidePanel6;

    public Sprite def;

    /// <summary>
    /// Holds the species name picked through Current. ChangePokemon reads it to know what to place
    /// in the slot, and then passes it to D.
    /// </summary>
    public string current;
    /// <summary>
    /// Holds the party holder found in Awake. Start and D read its Slot1 to Slot6 strings, and
    /// ChangePokemon writes Slot2 to Slot6.
    /// </summary>
    private Player_Story p;

    /// <summary>
    /// Unity runs Awake before Start, so p and ui are resolved before Start reads the party slots
    /// and the sprites. FindObjectOfType returns null when no active object of that type exists,
    /// and every later use of p would then throw.
    /// </summary>
    private void Awake()
    {
        p = FindObjectOfType<Player_Story>();
        // A ui assigned in the Inspector is kept. The scene search only runs when that field is
        // empty.
        if (ui == null)
        {
            ui = FindObjectOfType<UIHolder>(); 
        }
    }
    /// <summary>
    /// Builds the opening view. All three screens and the side panel are switched on first. Then
    /// the six slot icons are painted and every box button is set up, and finally the view is reset
    /// to screen one with the side panel hidden.
    /// </summary>
    void Start()
    {
        // The screens and the side panel are turned on here and put back by the lines after the
        // setup. This way the view ends in the same state whatever active state the scene saved
        // for these objects.
        one.SetActive(true);
        two.SetActive(true);
        three.SetActive(true);
        sidePanelanim.gameObject.SetActive(true);
        // Each call paints one slot icon from the name p holds for that slot. A name with no
        // matching case leaves that icon's sprite as the scene set it.
        CheckPanel(1, p.Slot1);
        CheckPanel(2, p.Slot2);
        CheckPanel(3, p.Slot3);
        CheckPanel(4, p.Slot4);
        CheckPanel(5, p.Slot5);
        CheckPanel(6, p.Slot6);
        // This must run after p is loaded, because D, called for each owned species, compares the
        // species to all six party slots.
        CheckOneScreen();
        // The view ends with only screen one showing and the side panel hidden. currentscreen is
        // set to 1 to match, so SwitchScreen pages from the first screen.
        one.SetActive(true);
        two.SetActive(false);
        three.SetActive(false);
        sidePanelanim.gameObject.SetActive(false);
        currentscreen = 1;
    }
    /// <summary>
    /// Records which species is to be placed and opens the side panel. Play with layer -1 and
    /// normalized time 0 starts the SidePanelAnim state from its beginning, so the animation
    /// replays even if the panel was already open.
    /// </summary>
    public void Current(string n)
    {
        current = n;
        sidePanelanim.gameObject.SetActive(true);
        sidePanelanim.Play("SidePanelAnim", -1, 0f);
    }
    /// <summary>
    /// Puts current into party slot 2 to 6. First it resets the outgoing creature's saved health to
    /// its maximum at its saved level. Then it overwrites the slot in Player_Story and in
    /// ZPlayerPrefs under the key SlotN, and starts CheckPanelScreen to repaint the icon and later
    /// hide the panel. Slot 1 and any number outside 2 to 6 match no case, so nothing is saved for
    /// them and only the D call runs.
    /// </summary>
    public void ChangePokemon(int slot)
    {
        // Example: slot 3 holds "Pidgey" and PidgeyLevel is 12. Case 3 computes
        // PokemonStats.MaxHealth("Pidgey", 12) and stores it under PidgeyHealth. It then sets
        // p.Slot3 and the Slot3 key to current and starts the repaint for panel 3.
        switch(slot)
        {
            case 2:
                // The level and health keys are built from the outgoing name, so this must run
                // before p.Slot2 is overwritten. Run afterwards, it would reset the incoming
                // creature's health instead.
                float h = PokemonStats.MaxHealth(p.Slot2, ZPlayerPrefs.GetInt(p.Slot2 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot2 + "Health", h);
                // Both the live Player_Story field and the saved Slot2 key are updated. Code in
                // this scene sees the new party member, and so does anything that later reads the
                // key.
                p.Slot2 = current;
                ZPlayerPrefs.SetString("Slot2", current);
                // The coroutine runs up to its first yield inside StartCoroutine, so the slot icon
                // changes during this call. Only the hiding of the panel waits.
                StartCoroutine(CheckPanelScreen(2, p.Slot2));
                break;
            case 3:
                // Slot 3 follows the same steps as slot 2. The health reset again reads p.Slot3
                // before that field is replaced.
                float o = PokemonStats.MaxHealth(p.Slot3, ZPlayerPrefs.GetInt(p.Slot3 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot3 + "Health", o);
                p.Slot3 = current;
                ZPlayerPrefs.SetString("Slot3", current);
                StartCoroutine(CheckPanelScreen(3, p.Slot3));
                break;
            case 4:
                // Slot 4 follows the same steps, using the Slot4 field, the Slot4 key and panel 4.
                float p4 = PokemonStats.MaxHealth(p.Slot4, ZPlayerPrefs.GetInt(p.Slot4 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot4 + "Health", p4);
                p.Slot4 = current;
                ZPlayerPrefs.SetString("Slot4", current);
                StartCoroutine(CheckPanelScreen(4, p.Slot4));
                break;
            case 5:
                // Slot 5 follows the same steps, using the Slot5 field, the Slot5 key and panel 5.
                float p5 = PokemonStats.MaxHealth(p.Slot5, ZPlayerPrefs.GetInt(p.Slot5 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot5 + "Health", p5);
                p.Slot5 = current;
                ZPlayerPrefs.SetString("Slot5", current);
                StartCoroutine(CheckPanelScreen(5, p.Slot5));
                break;
            case 6:
                // Slot 6 follows the same steps, using the Slot6 field, the Slot6 key and panel 6.
                float p6 = PokemonStats.MaxHealth(p.Slot6, ZPlayerPrefs.GetInt(p.Slot6 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot6 + "Health", p6);
                p.Slot6 = current;
                ZPlayerPrefs.SetString("Slot6", current);
                StartCoroutine(CheckPanelScreen(6, p.Slot6));
                break;
        }
        // This runs for every slot value, including those with no case. D greys the button of
        // current only if that name now sits in one of the six slots, so for an unhandled slot
        // number the button changes only if current was already in the party.
        D(current);
    }
    /// <summary>
    /// Pages between the three box screens, one step per call. "R" moves forward and "L" moves
    /// back. The match is exact and case-sensitive, so any other string does nothing. A step past
    /// either end is ignored, because "R" on screen 3 and "L" on screen 1 match no case.
    /// </summary>
    public void SwitchScreen(string direction)
    {
        if (direction == "R")
        {
            switch (currentscreen)
            {
                // Screen 1 goes to 2: one is hidden, two is shown, and currentscreen follows.
                case 1:
                    one.SetActive(false);
                    two.SetActive(true);
                    currentscreen = 2;
                    break;
                // Screen 2 goes to 3. Both active changes land in the same frame, so the order of
                // the two calls is not visible.
                case 2:
                    three.SetActive(true);
                    two.SetActive(false);
                    currentscreen = 3;
                    break;
            }
        }
        // This is a separate if rather than an else. Since direction cannot equal both "R" and
        // "L", at most one of the two branches acts per call.
        if (direction == "L")
        {
            switch (currentscreen)
            {
                // Screen 2 goes back to 1.
                case 2:
                    one.SetActive(true);
                    two.SetActive(false);
                    currentscreen = 1;
                    break;
                // Screen 3 goes back to 2.
                case 3:
                    three.SetActive(false);
                    two.SetActive(true);
                    currentscreen = 2;
                    break;
            }
        }
    }
    /// <summary>
    /// This coroutine is started by ChangePokemon with the slot number and the name just placed
    /// there. It sets that slot icon's sprite, waits two seconds and hides the side panel. The
    /// sprite is set in the same frame as the swap; only the hiding is delayed.
    /// </summary>
    IEnumerator CheckPanelScreen(int panel, string pp)
    {
        // None of the per-panel switches below has an Oddish case. Oddish is handled by
        // CheckPanel, whose array lookup sets ui.oddish on the chosen icon. ChangePokemon only
        // passes panels 2 to 6, all of which pass this test.
        if (pp == "Oddish" && panel >= 2)
        {
            CheckPanel(panel, pp);
        }
        // Panel 2 maps to sidePanel2. A name with no case here, including a misspelt one, leaves
        // the icon's sprite unchanged rather than clearing it.
        if (panel == 2)
        {
            switch (pp)
            {
                // The case labels are the exact species strings stored in the slots and in the
                // SlotN keys. The UIHolder sprite fields use lower-case names, and Metapod reads
                // ui.metapad while Jigglypuff reads ui.jiggly.
                case "Bulbasaur":
                    sidePanel2.image.sprite = ui.bulbasaur;
                    break;
                case "Ivysaur":
                    sidePanel2.image.sprite = ui.ivysaur;
                    break;
                case "Venusaur":
                    sidePanel2.image.sprite = ui.venusaur;
                    break;
                case "Charmander":
                    sidePanel2.image.sprite = ui.charmander;
                    break;
                case "Charmeleon":
                    sidePanel2.image.sprite = ui.charmeleon;
                    break;
                case "Charizard":
                    sidePanel2.image.sprite = ui.charizard;
                    break;
                case "Squirtle":
                    sidePanel2.image.sprite = ui.squirtle;
                    break;
                case "Wartortle":
                    sidePanel2.image.sprite = ui.wartortle;
                    break;
                case "Blastoise":
                    sidePanel2.image.sprite = ui.blastoise;
                    break;
                case "Caterpie":
                    sidePanel2.image.sprite = ui.caterpie;
                    break;
                case "Metapod":
                    sidePanel2.image.sprite = ui.metapad;
                    break;
                case "Butterfree":
                    sidePanel2.image.sprite = ui.butterfree;
                    break;
                case "Pidgey":
                    sidePanel2.image.sprite = ui.pidgey;
                    break;
                case "Pidgeotto":
                    sidePanel2.image.sprite = ui.pidgeotto;
                    break;
                case "Pidgeot":
                    sidePanel2.image.sprite = ui.pidgeot;
                    break;
                case "Rattata":
                    sidePanel2.image.sprite = ui.rattata;
                    break;
                case "Raticate":
                    sidePanel2.image.sprite = ui.raticate;
                    break;
                case "Spearow":
                    sidePanel2.image.sprite = ui.spearow;
                    break;
                case "Fearow":
                    sidePanel2.image.sprite = ui.fearow;
                    break;
                case "Ekans":
                    sidePanel2.image.sprite = ui.ekans;
                    break;
                case "Arbok":
                    sidePanel2.image.sprite = ui.arbok;
                    break;
                case "Pikachu":
                    sidePanel2.image.sprite = ui.pikachu;
                    break;
                case "Nidoran":
                    sidePanel2.image.sprite = ui.nidoran;
                    break;
                case "Nidorina":
                    sidePanel2.image.sprite = ui.nidorina;
                    break;
                case "Nidoqueen":
                    sidePanel2.image.sprite = ui.nidoqueen;
                    break;
                case "Jigglypuff":
                    sidePanel2.image.sprite = ui.jiggly;
                    break;
                case "Zubat":
                    sidePanel2.image.sprite = ui.zubat;
                    break;
                case "Golbat":
                    sidePanel2.image.sprite = ui.golbat;
                    break;
                case "Mankey":
                    sidePanel2.image.sprite = ui.mankey;
                    break;
                case "Abra":
                    sidePanel2.image.sprite = ui.abra;
                    break;
                case "Geodude":
                    sidePanel2.image.sprite = ui.geodude;
                    break;
                case "Graveler":
                    sidePanel2.image.sprite = ui.graveler;
                    break;
                case "Onix":
                    sidePanel2.image.sprite = ui.onix;
                    break;
                case "Paras":
                    sidePanel2.image.sprite = ui.paras;
                    break;
            }
        }
        // Panel 3 repeats the same name-to-sprite mapping onto sidePanel3. Adding a species means
        // adding a case to every per-panel block here, to the six in CheckPanel and to D, or that
        // species' icon will not change.
        if (panel == 3)
        {
            switch (pp)
            {
                case "Bulbasaur":
                    sidePanel3.image.sprite = ui.bulbasaur;
                    break;
                case "Ivysaur":
                    sidePanel3.image.sprite = ui.ivysaur;
                    break;
                case "Venusaur":
                    sidePanel3.image.sprite = ui.venusaur;
                    break;
                case "Charmander":
                    sidePanel3.image.sprite = ui.charmander;
                    break;
                case "Charmeleon":
                    sidePanel3.image.sprite = ui.charmeleon;
                    break;
                case "Charizard":
                    sidePanel3.image.sprite = ui.charizard;
                    break;
                case "Squirtle":
                    sidePanel3.image.sprite = ui.squirtle;
                    break;
                case "Wartortle":
                    sidePanel3.image.sprite = ui.wartortle;
                    break;
                case "Blastoise":
                    sidePanel3.image.sprite = ui.blastoise;
                    break;
                case "Caterpie":
                    sidePanel3.image.sprite = ui.caterpie;
                    break;
                // As in every block, the string Metapod selects the sprite field ui.metapad.
                case "Metapod":
                    sidePanel3.image.sprite = ui.metapad;
                    break;
                case "Butterfree":
                    sidePanel3.image.sprite = ui.butterfree;
                    break;
                case "Pidgey":
                    sidePanel3.image.sprite = ui.pidgey;
                    break;
                case "Pidgeotto":
                    sidePanel3.image.sprite = ui.pidgeotto;
                    break;
                case "Pidgeot":
                    sidePanel3.image.sprite = ui.pidgeot;
                    break;
                case "Rattata":
                    sidePanel3.image.sprite = ui.rattata;
                    break;
                case "Raticate":
                    sidePanel3.image.sprite = ui.raticate;
                    break;
                case "Spearow":
                    sidePanel3.image.sprite = ui.spearow;
                    break;
                case "Fearow":
                    sidePanel3.image.sprite = ui.fearow;
                    break;
                case "Ekans":
                    sidePanel3.image.sprite = ui.ekans;
                    break;
                case "Arbok":
                    sidePanel3.image.sprite = ui.arbok;
                    break;
                case "Pikachu":
                    sidePanel3.image.sprite = ui.pikachu;
                    break;
                case "Nidoran":
                    sidePanel3.image.sprite = ui.nidoran;
                    break;
                case "Nidorina":
                    sidePanel3.image.sprite = ui.nidorina;
                    break;
                case "Nidoqueen":
                    sidePanel3.image.sprite = ui.nidoqueen;
                    break;
                case "Jigglypuff":
                    sidePanel3.image.sprite = ui.jiggly;
                    break;
                case "Zubat":
                    sidePanel3.image.sprite = ui.zubat;
                    break;
                case "Golbat":
                    sidePanel3.image.sprite = ui.golbat;
                    break;
                case "Mankey":
                    sidePanel3.image.sprite = ui.mankey;
                    break;
                case "Abra":
                    sidePanel3.image.sprite = ui.abra;
                    break;
                case "Geodude":
                    sidePanel3.image.sprite = ui.geodude;
                    break;
                case "Graveler":
                    sidePanel3.image.sprite = ui.graveler;
                    break;
                case "Onix":
                    sidePanel3.image.sprite = ui.onix;
                    break;
                case "Paras":
                    sidePanel3.image.sprite = ui.paras;
                    break;
            }
        }
        // Panel 4 repeats the mapping onto sidePanel4. The panel tests are separate ifs, but only
        // the block whose number equals panel does any work.
        if (panel == 4)
        {
            switch (pp)
            {
                case "Bulbasaur":
                    sidePanel4.image.sprite = ui.bulbasaur;
                    break;
                case "Ivysaur":
                    sidePanel4.image.sprite = ui.ivysaur;
                    break;
                case "Venusaur":
                    sidePanel4.image.sprite = ui.venusaur;
                    break;
                case "Charmander":
                    sidePanel4.image.sprite = ui.charmander;
                    break;
                case "Charmeleon":
                    sidePanel4.image.sprite = ui.charmeleon;
                    break;
                case "Charizard":
                    sidePanel4.image.sprite = ui.charizard;
                    break;
                case "Squirtle":
                    sidePanel4.image.sprite = ui.squirtle;
                    break;
                case "Wartortle":
                    sidePanel4.image.sprite = ui.wartortle;
                    break;
                case "Blastoise":
                    sidePanel4.image.sprite = ui.blastoise;
                    break;
                case "Caterpie":
                    sidePanel4.image.sprite = ui.caterpie;
                    break;
                case "Metapod":
                    sidePanel4.image.sprite = ui.metapad;
                    break;
                case "Butterfree":
                    sidePanel4.image.sprite = ui.butterfree;
                    break;
                case "Pidgey":
                    sidePanel4.image.sprite = ui.pidgey;
                    break;
                case "Pidgeotto":
                    sidePanel4.image.sprite = ui.pidgeotto;
                    break;
                case "Pidgeot":
                    sidePanel4.image.sprite = ui.pidgeot;
                    break;
                case "Rattata":
                    sidePanel4.image.sprite = ui.rattata;
                    break;
                case "Raticate":
                    sidePanel4.image.sprite = ui.raticate;
                    break;
                case "Spearow":
                    sidePanel4.image.sprite = ui.spearow;
                    break;
                case "Fearow":
                    sidePanel4.image.sprite = ui.fearow;
                    break;
                case "Ekans":
                    sidePanel4.image.sprite = ui.ekans;
                    break;
                case "Arbok":
                    sidePanel4.image.sprite = ui.arbok;
                    break;
                case "Pikachu":
                    sidePanel4.image.sprite = ui.pikachu;
                    break;
                case "Nidoran":
                    sidePanel4.image.sprite = ui.nidoran;
                    break;
                case "Nidorina":
                    sidePanel4.image.sprite = ui.nidorina;
                    break;
                case "Nidoqueen":
                    sidePanel4.image.sprite = ui.nidoqueen;
                    break;
                case "Jigglypuff":
                    sidePanel4.image.sprite = ui.jiggly;
                    break;
                case "Zubat":
                    sidePanel4.image.sprite = ui.zubat;
                    break;
                case "Golbat":
                    sidePanel4.image.sprite = ui.golbat;
                    break;
                case "Mankey":
                    sidePanel4.image.sprite = ui.mankey;
                    break;
                case "Abra":
                    sidePanel4.image.sprite = ui.abra;
                    break;
                case "Geodude":
                    sidePanel4.image.sprite = ui.geodude;
                    break;
                case "Graveler":
                    sidePanel4.image.sprite = ui.graveler;
                    break;
                case "Onix":
                    sidePanel4.image.sprite = ui.onix;
                    break;
                case "Paras":
                    sidePanel4.image.sprite = ui.paras;
                    break;
            }
        }
        // Panel 5 repeats the mapping onto sidePanel5.
        if (panel == 5)
        {
            switch (pp)
            {
                case "Bulbasaur":
                    sidePanel5.image.sprite = ui.bulbasaur;
                    break;
                case "Ivysaur":
                    sidePanel5.image.sprite = ui.ivysaur;
                    break;
                case "Venusaur":
                    sidePanel5.image.sprite = ui.venusaur;
                    break;
                case "Charmander":
                    sidePanel5.image.sprite = ui.charmander;
                    break;
                case "Charmeleon":
                    sidePanel5.image.sprite = ui.charmeleon;
                    break;
                case "Charizard":
                    sidePanel5.image.sprite = ui.charizard;
                    break;
                case "Squirtle":
                    sidePanel5.image.sprite = ui.squirtle;
                    break;
                case "Wartortle":
                    sidePanel5.image.sprite = ui.wartortle;
                    break;
                case "Blastoise":
                    sidePanel5.image.sprite = ui.blastoise;
                    break;
                case "Caterpie":
                    sidePanel5.image.sprite = ui.caterpie;
                    break;
                case "Metapod":
                    sidePanel5.image.sprite = ui.metapad;
                    break;
                case "Butterfree":
                    sidePanel5.image.sprite = ui.butterfree;
                    break;
                case "Pidgey":
                    sidePanel5.image.sprite = ui.pidgey;
                    break;
                case "Pidgeotto":
                    sidePanel5.image.sprite = ui.pidgeotto;
                    break;
                case "Pidgeot":
                    sidePanel5.image.sprite = ui.pidgeot;
                    break;
                case "Rattata":
                    sidePanel5.image.sprite = ui.rattata;
                    break;
                case "Raticate":
                    sidePanel5.image.sprite = ui.raticate;
                    break;
                case "Spearow":
                    sidePanel5.image.sprite = ui.spearow;
                    break;
                case "Fearow":
                    sidePanel5.image.sprite = ui.fearow;
                    break;
                case "Ekans":
                    sidePanel5.image.sprite = ui.ekans;
                    break;
                case "Arbok":
                    sidePanel5.image.sprite = ui.arbok;
                    break;
                case "Pikachu":
                    sidePanel5.image.sprite = ui.pikachu;
                    break;
                case "Nidoran":
                    sidePanel5.image.sprite = ui.nidoran;
                    break;
                case "Nidorina":
                    sidePanel5.image.sprite = ui.nidorina;
                    break;
                case "Nidoqueen":
                    sidePanel5.image.sprite = ui.nidoqueen;
                    break;
                case "Jigglypuff":
                    sidePanel5.image.sprite = ui.jiggly;
                    break;
                case "Zubat":
                    sidePanel5.image.sprite = ui.zubat;
                    break;
                case "Golbat":
                    sidePanel5.image.sprite = ui.golbat;
                    break;
                case "Mankey":
                    sidePanel5.image.sprite = ui.mankey;
                    break;
                case "Abra":
                    sidePanel5.image.sprite = ui.abra;
                    break;
                case "Geodude":
                    sidePanel5.image.sprite = ui.geodude;
                    break;
                case "Graveler":
                    sidePanel5.image.sprite = ui.graveler;
                    break;
                case "Onix":
                    sidePanel5.image.sprite = ui.onix;
                    break;
                case "Paras":
                    sidePanel5.image.sprite = ui.paras;
                    break;
            }
        }
        // Panel 6 repeats the mapping onto sidePanel6. A panel number outside 2 to 6 gets no
        // sprite from any block, so only the wait and the hide below run.
        if (panel == 6)
        {
            switch (pp)
            {
                case "Bulbasaur":
                    sidePanel6.image.sprite = ui.bulbasaur;
                    break;
                case "Ivysaur":
                    sidePanel6.image.sprite = ui.ivysaur;
                    break;
                case "Venusaur":
                    sidePanel6.image.sprite = ui.venusaur;
                    break;
                case "Charmander":
                    sidePanel6.image.sprite = ui.charmander;
                    break;
                case "Charmeleon":
                    sidePanel6.image.sprite = ui.charmeleon;
                    break;
                case "Charizard":
                    sidePanel6.image.sprite = ui.charizard;
                    break;
                case "Squirtle":
                    sidePanel6.image.sprite = ui.squirtle;
                    break;
                case "Wartortle":
                    sidePanel6.image.sprite = ui.wartortle;
                    break;
                case "Blastoise":
                    sidePanel6.image.sprite = ui.blastoise;
                    break;
                case "Caterpie":
                    sidePanel6.image.sprite = ui.caterpie;
                    break;
                case "Metapod":
                    sidePanel6.image.sprite = ui.metapad;
                    break;
                case "Butterfree":
                    sidePanel6.image.sprite = ui.butterfree;
                    break;
                case "Pidgey":
                    sidePanel6.image.sprite = ui.pidgey;
                    break;
                case "Pidgeotto":
                    sidePanel6.image.sprite = ui.pidgeotto;
                    break;
                case "Pidgeot":
                    sidePanel6.image.sprite = ui.pidgeot;
                    break;
                case "Rattata":
                    sidePanel6.image.sprite = ui.rattata;
                    break;
                case "Raticate":
                    sidePanel6.image.sprite = ui.raticate;
                    break;
                case "Spearow":
                    sidePanel6.image.sprite = ui.spearow;
                    break;
                case "Fearow":
                    sidePanel6.image.sprite = ui.fearow;
                    break;
                case "Ekans":
                    sidePanel6.image.sprite = ui.ekans;
                    break;
                case "Arbok":
                    sidePanel6.image.sprite = ui.arbok;
                    break;
                case "Pikachu":
                    sidePanel6.image.sprite = ui.pikachu;
                    break;
                case "Nidoran":
                    sidePanel6.image.sprite = ui.nidoran;
                    break;
                case "Nidorina":
                    sidePanel6.image.sprite = ui.nidorina;
                    break;
                case "Nidoqueen":
                    sidePanel6.image.sprite = ui.nidoqueen;
                    break;
                case "Jigglypuff":
                    sidePanel6.image.sprite = ui.jiggly;
                    break;
                case "Zubat":
                    sidePanel6.image.sprite = ui.zubat;
                    break;
                case "Golbat":
                    sidePanel6.image.sprite = ui.golbat;
                    break;
                case "Mankey":
                    sidePanel6.image.sprite = ui.mankey;
                    break;
                case "Abra":
                    sidePanel6.image.sprite = ui.abra;
                    break;
                case "Geodude":
                    sidePanel6.image.sprite = ui.geodude;
                    break;
                case "Graveler":
                    sidePanel6.image.sprite = ui.graveler;
                    break;
                case "Onix":
                    sidePanel6.image.sprite = ui.onix;
                    break;
                case "Paras":
                    sidePanel6.image.sprite = ui.paras;
                    break;
            }
        }
        // WaitForSeconds counts scaled time, so with Time.timeScale at 0 the wait does not end.
        // Each swap starts its own coroutine, so a panel reopened by Current within those two
        // seconds is still hidden when an earlier wait ends.
        yield return new WaitForSeconds(2f);
        // If this GameObject is deactivated during the wait, Unity stops the coroutine and this
        // line is never reached.
        sidePanelanim.gameObject.SetActive(false);
    }
    /// <summary>
    /// Hides the side panel at once. It does not stop a pending CheckPanelScreen; when that one's
    /// wait ends, its own hide sets the panel inactive again, which shows no further change.
    /// </summary>
    public void PanelGO()
    {
        sidePanelanim.gameObject.SetActive(false);
    }
    /// <summary>
    /// Sets up every box button from saved data. A species counts as owned when its Level key holds
    /// a value above zero. Owned species get their sprite and are passed to D, which greys them if
    /// they are already in the party. Unowned ones become non-interactable and keep the sprite
    /// given in the scene. Each block reads only its own key and button, so the order of the blocks
    /// does not matter.
    /// </summary>
    void CheckOneScreen()
    {
        #region box 1
        // The key is the species string followed by Level, for example BulbasaurLevel. A stored
        // level of 0 or below falls to the else branch and disables the button.
        if (ZPlayerPrefs.GetInt("BulbasaurLevel") > 0)
        {
            bulbasaur.image.sprite = ui.bulbasaur;
            // D runs only for owned species, so an unowned species is disabled by the else branch
            // and never reaches D.
            D("Bulbasaur");
        }
        else
        {
            // Only clicking is turned off here. The button's sprite is not replaced.
            bulbasaur.interactable = false;
        }
        if (ZPlayerPrefs.GetInt("IvysaurLevel") > 0)
        {
            ivysaur.image.sprite = ui.ivysaur;
            D("Ivysaur");
        }
        else
        {
            ivysaur.interactable = false;
        }
        if (ZPlayerPrefs.GetInt("VenusaurLevel") > 0)
        {
            venusaur.image.sprite = ui.venusaur;
            D("Venusaur");
        }
        else
        {
            venusaur.interactable = false;
        }
        // The Charmander family is checked after the Bulbasaur family. Each block has its own
        // button and key, so this order only affects readability.
        if (ZPlayerPrefs.GetInt("CharmanderLevel") > 0)
        {
            charmander.image.sprite = ui.charmander;
            D("Charmander");
        }
        else
        {
            charmander.interactable = false;
        }
        if (ZPlayerPrefs.GetInt("CharmeleonLevel") > 0)
        {
            charmeleon.image.sprite = ui.charmeleon;
            D("Charmeleon");
        }
        else
        {
            charmeleon.interactable = false;
        }
        if (ZPlayerPrefs.GetInt("CharizardLevel") > 0)
        {
            charizard.image.sprite = ui.charizard;
            D("Charizard");
        }
        else
        {
            charizard.interactable = false;
        }
        if (ZPlayerPrefs.GetInt("SquirtleLevel") > 0)
        {
            squirtle.image.sprite = ui.squirtle;
            D("Squirtle");
        }
        else
        {
            squirtle.interactable = false;
        }
        if (ZPlayerPrefs.GetInt("WartortleLevel") > 0)
        {
            wartortle.image.sprite = ui.wartortle;
            D("Wartortle");
        }
        else
        {
            wartortle.interactable = false;
        }
        if (ZPlayerPrefs.GetInt("BlastoiseLevel") > 0)
        {
            blastoise.image.sprite = ui.blastoise;
            D("Blastoise");
        }
        else
        {
            blastoise.interactable = false;
        }
        if (ZPlayerPrefs.GetInt("CaterpieLevel") > 0)
        {
            caterpie.image.sprite = ui.caterpie;
            D("Caterpie");
        }
        else
        {
            caterpie.interactable = false;
        }
        // The key is MetapodLevel and the name passed to D is Metapod, while the button and sprite
        // fields used are metapad.
        if (ZPlayerPrefs.GetInt("MetapodLevel") > 0)
        {
            metapad.image.sprite = ui.metapad;
            D("Metapod");
        }
        else
        {
            metapad.interactable = false;
        }
        if (ZPlayerPrefs.GetInt("ButterfreeLevel") > 0)
        {
            butterfree.image.sprite = ui.butterfree;
            D("Butterfree");
        }
        else
        {
            butterfree.interactable = false;
        }
        if (ZPlayerPrefs.GetInt("PidgeyLevel") > 0)
        {
            pidgey.image.sprite = ui.pidgey;
            D("Pidgey");
        }
        else
        {
            pidgey.interactable = false;
        }
        if (ZPlayerPrefs.GetInt("PidgeottoLevel") > 0)
        {
            pidgeotto.image.sprite = ui.pidgeotto;
            D("Pidgeotto");
        }
        else
        {
            pidgeotto.interactable = false;
        }
        if (ZPlayerPrefs.GetInt("PidgeotLevel") > 0)
        {
            pidgeot.image.sprite = ui.pidgeot;
            D("Pidgeot");
        }
        else
        {
            pidgeot.interactable = false;
        }
        if (ZPlayerPrefs.GetInt("RattataLevel") > 0)
        {
            rattata.image.sprite = ui.rattata;
            D("Rattata");
        }
        else
        {
            rattata.interactable = false;
        }
        if (ZPlayerPrefs.GetInt("RaticateLevel") > 0)
        {
            raticate.image.sprite = ui.raticate;
            D("Raticate");
        }
        else
        {
            raticate.interactable = false;
        }
        // Ekans and Arbok are checked before Spearow and Fearow, which sit at the end of the
        // region. The order does not affect the result.
        if (ZPlayerPrefs.GetInt("EkansLevel") > 0)
        {
            ekans.image.sprite = ui.ekans;
            D("Ekans");
        }
        else
        {
            ekans.interactable = false;
        }
        if (ZPlayerPrefs.GetInt("ArbokLevel") > 0)
        {
            arbok.image.sprite = ui.arbok;
            D("Arbok");
        }
        else
        {
            arbok.interactable = false;
        }
        if (ZPlayerPrefs.GetInt("PikachuLevel") > 0)
        {
            pikachu.image.sprite = ui.pikachu;
            D("Pikachu");
        }
        else
        {
            pikachu.interactable = false;
        }
        if (ZPlayerPrefs.GetInt("NidoranLevel") > 0)
        {
            nidoran.image.sprite = ui.nidoran;
            D("Nidoran");
        }
        else
        {
            nidoran.interactable = false;
        }
        // Nidoqueen is checked before Nidorina. This is harmless, because each block stands alone.
        if (ZPlayerPrefs.GetInt("NidoqueenLevel") > 0)
        {
            nidoqueen.image.sprite = ui.nidoqueen;
            D("Nidoqueen");
        }
        else
        {
            nidoqueen.interactable = false;
        }
        if (ZPlayerPrefs.GetInt("NidorinaLevel") > 0)
        {
            nidorina.image.sprite = ui.nidorina;
            D("Nidorina");
        }
        else
        {
            nidorina.interactable = false;
        }
        // The key is JigglypuffLevel and D receives Jigglypuff, while the button and sprite fields
        // are named jiggly.
        if (ZPlayerPrefs.GetInt("JigglypuffLevel") > 0)
        {
            jiggly.image.sprite = ui.jiggly;
            D("Jigglypuff");
        }
        else
        {
            jiggly.interactable = false;
        }
        if (ZPlayerPrefs.GetInt("ZubatLevel") > 0)
        {
            zubat.image.sprite = ui.zubat;
            D("Zubat");
        }
        else
        {
            zubat.interactable = false;
        }
        if (ZPlayerPrefs.GetInt("GolbatLevel") > 0)
        {
            golbat.image.sprite = ui.golbat;
            D("Golbat");
        }
        else
        {
            golbat.interactable = false;
        }
        // Oddish gets a box button, a sprite and a case in D like the others. In the slot icons it
        // is handled only through the array lookup at the top of CheckPanel.
        if (ZPlayerPrefs.GetInt("OddishLevel") > 0)
        {
            oddish.image.sprite = ui.oddish;
            D("Oddish");
        }
        else
        {
            oddish.interactable = false;
        }
        if (ZPlayerPrefs.GetInt("ParasLevel") > 0)
        {
            paras.image.sprite = ui.paras;
            D("Paras");
        }
        else
        {
            paras.interactable = false;
        }
        if (ZPlayerPrefs.GetInt("MankeyLevel") > 0)
        {
            mankey.image.sprite = ui.mankey;
            D("Mankey");
        }
        else
        {
            mankey.interactable = false;
        }
        if (ZPlayerPrefs.GetInt("AbraLevel") > 0)
        {
            abra.image.sprite = ui.abra;
            D("Abra");
        }
        else
        {
            abra.interactable = false;
        }
        if (ZPlayerPrefs.GetInt("GeodudeLevel") > 0)
        {
            geodude.image.sprite = ui.geodude;
            D("Geodude");
        }
        else
        {
            geodude.interactable = false;
        }
        if (ZPlayerPrefs.GetInt("GravelerLevel") > 0)
        {
            graveler.image.sprite = ui.graveler;
            D("Graveler");
        }
        else
        {
            graveler.interactable = false;
        }
        if (ZPlayerPrefs.GetInt("OnixLevel") > 0)
        {
            onix.image.sprite = ui.onix;
            D("Onix");
        }
        else
        {
            onix.interactable = false;
        }
        // Spearow and Fearow close the region. Their keys follow the same pattern: SpearowLevel
        // and FearowLevel.
        if (ZPlayerPrefs.GetInt("SpearowLevel") > 0)
        {
            spearow.image.sprite = ui.spearow;
            D("Spearow");
        }
        else
        {
            spearow.interactable = false;
        }
        if (ZPlayerPrefs.GetInt("FearowLevel") > 0)
        {
            fearow.image.sprite = ui.fearow;
            D("Fearow");
        }
        else
        {
            fearow.interactable = false;
        }
        #endregion
    }
    /// <summary>
    /// Greys out the button of an owned species that already sits in any party slot, so the same
    /// creature cannot be picked into a second slot. It is called for owned species from
    /// CheckOneScreen, and for the picked creature after each swap.
    /// </summary>
    void D(string pkm)
    {
        // All six slots are compared, including slot 1, which ChangePokemon never writes. The
        // match is exact, so a name differing only in case is not treated as in the party.
        if(p.Slot1 == pkm || p.Slot2 == pkm || p.Slot3 == pkm || p.Slot4 == pkm || p.Slot5 == pkm || p.Slot6 == pkm)
        {
            // Each case disables the box button whose species string matches. A name with no case
            // here changes nothing. Unlike the slot-icon switches, this switch has an Oddish case.
            switch(pkm)
            {
                case "Bulbasaur":
                    bulbasaur.interactable = false;
                    break;
                case "Ivysaur":
                    ivysaur.interactable = false;
                    break;
                case "Venusaur":
                    venusaur.interactable = false;
                    break;
                case "Charmander":
                    charmander.interactable = false;
                    break;
                case "Charmeleon":
                    charmeleon.interactable = false;
                    break;
                case "Charizard":
                    charizard.interactable = false;
                    break;
                case "Squirtle":
                    squirtle.interactable = false;
                    break;
                case "Wartortle":
                    wartortle.interactable = false;
                    break;
                case "Blastoise":
                    blastoise.interactable = false;
                    break;
                case "Caterpie":
                    caterpie.interactable = false;
                    break;
                // The string Metapod maps to the metapad button, the same pairing CheckOneScreen
                // uses.
                case "Metapod":
                    metapad.interactable = false;
                    break;
                case "Butterfree":
                    butterfree.interactable = false;
                    break;
                case "Pidgey":
                    pidgey.interactable = false;
                    break;
                case "Pidgeotto":
                    pidgeotto.interactable = false;
                    break;
                case "Pidgeot":
                    pidgeot.interactable = false;
                    break;
                case "Rattata":
                    rattata.interactable = false;
                    break;
                case "Raticate":
                    raticate.interactable = false;
                    break;
                case "Spearow":
                    spearow.interactable = false;
                    break;
                case "Fearow":
                    fearow.interactable = false;
                    break;
                case "Ekans":
                    ekans.interactable = false;
                    break;
                case "Arbok":
                    arbok.interactable = false;
                    break;
                case "Pikachu":
                    pikachu.interactable = false;
                    break;
                case "Nidoran":
                    nidoran.interactable = false;
                    break;
                case "Nidorina":
                    nidorina.interactable = false;
                    break;
                case "Nidoqueen":
                    nidoqueen.interactable = false;
                    break;
                // The string Jigglypuff maps to the jiggly button.
                case "Jigglypuff":
                    jiggly.interactable = false;
                    break;
                case "Zubat":
                    zubat.interactable = false;
                    break;
                case "Golbat":
                    golbat.interactable = false;
                    break;
                // Oddish is listed here, so an owned Oddish in the party is greyed out like any
                // other species.
                case "Oddish":
                    oddish.interactable = false;
                    break;
                case "Mankey":
                    mankey.interactable = false;
                    break;
                case "Abra":
                    abra.interactable = false;
                    break;
                case "Geodude":
                    geodude.interactable = false;
                    break;
                case "Graveler":
                    graveler.interactable = false;
                    break;
                case "Onix":
                    onix.interactable = false;
                    break;
                case "Paras":
                    paras.interactable = false;
                    break;
            }
        }
    }
    /// <summary>
    /// Sets slot icon number panel, from 1 to 6, to the sprite for the species named pp. Start
    /// calls it once per slot with p's saved names, and CheckPanelScreen calls it for Oddish.
    /// Oddish is looked up through an array of the six icons; every other species goes through the
    /// per-panel switches. An unknown name or a panel outside 1 to 6 leaves every icon unchanged.
    /// </summary>
    void CheckPanel(int panel, string pp)
    {
        if (pp == "Oddish")
        {
            // The array index is panel minus one. For example, panel 4 selects slots[3], which is
            // sidePanel4.
            Button[] slots = { sidePanel1, sidePanel2, sidePanel3, sidePanel4, sidePanel5, sidePanel6 };
            // This guards the index. Panel 0 would give -1 and panel 7 would give 6, both outside
            // the six-entry array, and either would throw IndexOutOfRangeException.
            if (panel >= 1 && panel <= 6)
            {
                slots[panel - 1].image.sprite = ui.oddish;
            }
        }
        // After the Oddish branch the per-panel ifs still run. None of them has an Oddish case, so
        // the sprite set above is kept.
        if (panel == 1)
        {
            switch (pp)
            {
                // As in CheckPanelScreen, the labels are the exact slot strings, and each one
                // selects the matching UIHolder sprite for sidePanel1.
                case "Bulbasaur":
                    sidePanel1.image.sprite = ui.bulbasaur;
                    break;
                case "Ivysaur":
                    sidePanel1.image.sprite = ui.ivysaur;
                    break;
                case "Venusaur":
                    sidePanel1.image.sprite = ui.venusaur;
                    break;
                case "Charmander":
                    sidePanel1.image.sprite = ui.charmander;
                    break;
                case "Charmeleon":
                    sidePanel1.image.sprite = ui.charmeleon;
                    break;
                case "Charizard":
                    sidePanel1.image.sprite = ui.charizard;
                    break;
                case "Squirtle":
                    sidePanel1.image.sprite = ui.squirtle;
                    break;
                case "Wartortle":
                    sidePanel1.image.sprite = ui.wartortle;
                    break;
                case "Blastoise":
                    sidePanel1.image.sprite = ui.blastoise;
                    break;
                case "Caterpie":
                    sidePanel1.image.sprite = ui.caterpie;
                    break;
                // Metapod again reads ui.metapad.
                case "Metapod":
                    sidePanel1.image.sprite = ui.metapad;
                    break;
                case "Butterfree":
                    sidePanel1.image.sprite = ui.butterfree;
                    break;
                case "Pidgey":
                    sidePanel1.image.sprite = ui.pidgey;
                    break;
                case "Pidgeotto":
                    sidePanel1.image.sprite = ui.pidgeotto;
                    break;
                case "Pidgeot":
                    sidePanel1.image.sprite = ui.pidgeot;
                    break;
                case "Rattata":
                    sidePanel1.image.sprite = ui.rattata;
                    break;
                case "Raticate":
                    sidePanel1.image.sprite = ui.raticate;
                    break;
                case "Spearow":
                    sidePanel1.image.sprite = ui.spearow;
                    break;
                case "Fearow":
                    sidePanel1.image.sprite = ui.fearow;
                    break;
                case "Ekans":
                    sidePanel1.image.sprite = ui.ekans;
                    break;
                case "Arbok":
                    sidePanel1.image.sprite = ui.arbok;
                    break;
                case "Pikachu":
                    sidePanel1.image.sprite = ui.pikachu;
                    break;
                case "Nidoran":
                    sidePanel1.image.sprite = ui.nidoran;
                    break;
                case "Nidorina":
                    sidePanel1.image.sprite = ui.nidorina;
                    break;
                case "Nidoqueen":
                    sidePanel1.image.sprite = ui.nidoqueen;
                    break;
                // Jigglypuff again reads ui.jiggly.
                case "Jigglypuff":
                    sidePanel1.image.sprite = ui.jiggly;
                    break;
                case "Zubat":
                    sidePanel1.image.sprite = ui.zubat;
                    break;
                case "Golbat":
                    sidePanel1.image.sprite = ui.golbat;
                    break;
                case "Mankey":
                    sidePanel1.image.sprite = ui.mankey;
                    break;
                case "Abra":
                    sidePanel1.image.sprite = ui.abra;
                    break;
                case "Geodude":
                    sidePanel1.image.sprite = ui.geodude;
                    break;
                case "Graveler":
                    sidePanel1.image.sprite = ui.graveler;
                    break;
                case "Onix":
                    sidePanel1.image.sprite = ui.onix;
                    break;
                case "Paras":
                    sidePanel1.image.sprite = ui.paras;
                    break;
            }
        }
        // Panel 2 uses the same mapping onto sidePanel2. This block duplicates the one in
        // CheckPanelScreen, so a change to one should be made in both.
        if (panel == 2)
        {
            switch (pp)
            {
                case "Bulbasaur":
                    sidePanel2.image.sprite = ui.bulbasaur;
                    break;
                case "Ivysaur":
                    sidePanel2.image.sprite = ui.ivysaur;
                    break;
                case "Venusaur":
                    sidePanel2.image.sprite = ui.venusaur;
                    break;
                case "Charmander":
                    sidePanel2.image.sprite = ui.charmander;
                    break;
                case "Charmeleon":
                    sidePanel2.image.sprite = ui.charmeleon;
                    break;
                case "Charizard":
                    sidePanel2.image.sprite = ui.charizard;
                    break;
                case "Squirtle":
                    sidePanel2.image.sprite = ui.squirtle;
                    break;
                case "Wartortle":
                    sidePanel2.image.sprite = ui.wartortle;
                    break;
                case "Blastoise":
                    sidePanel2.image.sprite = ui.blastoise;
                    break;
                case "Caterpie":
                    sidePanel2.image.sprite = ui.caterpie;
                    break;
                case "Metapod":
                    sidePanel2.image.sprite = ui.metapad;
                    break;
                case "Butterfree":
                    sidePanel2.image.sprite = ui.butterfree;
                    break;
                case "Pidgey":
                    sidePanel2.image.sprite = ui.pidgey;
                    break;
                case "Pidgeotto":
                    sidePanel2.image.sprite = ui.pidgeotto;
                    break;
                case "Pidgeot":
                    sidePanel2.image.sprite = ui.pidgeot;
                    break;
                case "Rattata":
                    sidePanel2.image.sprite = ui.rattata;
                    break;
                case "Raticate":
                    sidePanel2.image.sprite = ui.raticate;
                    break;
                case "Spearow":
                    sidePanel2.image.sprite = ui.spearow;
                    break;
                case "Fearow":
                    sidePanel2.image.sprite = ui.fearow;
                    break;
                case "Ekans":
                    sidePanel2.image.sprite = ui.ekans;
                    break;
                case "Arbok":
                    sidePanel2.image.sprite = ui.arbok;
                    break;
                case "Pikachu":
                    sidePanel2.image.sprite = ui.pikachu;
                    break;
                case "Nidoran":
                    sidePanel2.image.sprite = ui.nidoran;
                    break;
                case "Nidorina":
                    sidePanel2.image.sprite = ui.nidorina;
                    break;
                case "Nidoqueen":
                    sidePanel2.image.sprite = ui.nidoqueen;
                    break;
                case "Jigglypuff":
                    sidePanel2.image.sprite = ui.jiggly;
                    break;
                case "Zubat":
                    sidePanel2.image.sprite = ui.zubat;
                    break;
                case "Golbat":
                    sidePanel2.image.sprite = ui.golbat;
                    break;
                case "Mankey":
                    sidePanel2.image.sprite = ui.mankey;
                    break;
                case "Abra":
                    sidePanel2.image.sprite = ui.abra;
                    break;
                case "Geodude":
                    sidePanel2.image.sprite = ui.geodude;
                    break;
                case "Graveler":
                    sidePanel2.image.sprite = ui.graveler;
                    break;
                case "Onix":
                    sidePanel2.image.sprite = ui.onix;
                    break;
                case "Paras":
                    sidePanel2.image.sprite = ui.paras;
                    break;
            }
        }
        // Panel 3 uses the same mapping onto sidePanel3.
        if (panel == 3)
        {
            switch (pp)
            {
                case "Bulbasaur":
                    sidePanel3.image.sprite = ui.bulbasaur;
                    break;
                case "Ivysaur":
                    sidePanel3.image.sprite = ui.ivysaur;
                    break;
                case "Venusaur":
                    sidePanel3.image.sprite = ui.venusaur;
                    break;
                case "Charmander":
                    sidePanel3.image.sprite = ui.charmander;
                    break;
                case "Charmeleon":
                    sidePanel3.image.sprite = ui.charmeleon;
                    break;
                case "Charizard":
                    sidePanel3.image.sprite = ui.charizard;
                    break;
                case "Squirtle":
                    sidePanel3.image.sprite = ui.squirtle;
                    break;
                case "Wartortle":
                    sidePanel3.image.sprite = ui.wartortle;
                    break;
                case "Blastoise":
                    sidePanel3.image.sprite = ui.blastoise;
                    break;
                case "Caterpie":
                    sidePanel3.image.sprite = ui.caterpie;
                    break;
                case "Metapod":
                    sidePanel3.image.sprite = ui.metapad;
                    break;
                case "Butterfree":
                    sidePanel3.image.sprite = ui.butterfree;
                    break;
                case "Pidgey":
                    sidePanel3.image.sprite = ui.pidgey;
                    break;
                case "Pidgeotto":
                    sidePanel3.image.sprite = ui.pidgeotto;
                    break;
                case "Pidgeot":
                    sidePanel3.image.sprite = ui.pidgeot;
                    break;
                case "Rattata":
                    sidePanel3.image.sprite = ui.rattata;
                    break;
                case "Raticate":
                    sidePanel3.image.sprite = ui.raticate;
                    break;
                case "Spearow":
                    sidePanel3.image.sprite = ui.spearow;
                    break;
                case "Fearow":
                    sidePanel3.image.sprite = ui.fearow;
                    break;
                case "Ekans":
                    sidePanel3.image.sprite = ui.ekans;
                    break;
                case "Arbok":
                    sidePanel3.image.sprite = ui.arbok;
                    break;
                case "Pikachu":
                    sidePanel3.image.sprite = ui.pikachu;
                    break;
                case "Nidoran":
                    sidePanel3.image.sprite = ui.nidoran;
                    break;
                case "Nidorina":
                    sidePanel3.image.sprite = ui.nidorina;
                    break;
                case "Nidoqueen":
                    sidePanel3.image.sprite = ui.nidoqueen;
                    break;
                case "Jigglypuff":
                    sidePanel3.image.sprite = ui.jiggly;
                    break;
                case "Zubat":
                    sidePanel3.image.sprite = ui.zubat;
                    break;
                case "Golbat":
                    sidePanel3.image.sprite = ui.golbat;
                    break;
                case "Mankey":
                    sidePanel3.image.sprite = ui.mankey;
                    break;
                case "Abra":
                    sidePanel3.image.sprite = ui.abra;
                    break;
                case "Geodude":
                    sidePanel3.image.sprite = ui.geodude;
                    break;
                case "Graveler":
                    sidePanel3.image.sprite = ui.graveler;
                    break;
                case "Onix":
                    sidePanel3.image.sprite = ui.onix;
                    break;
                case "Paras":
                    sidePanel3.image.sprite = ui.paras;
                    break;
            }
        }
        // Panel 4 uses the same mapping onto sidePanel4.
        if (panel == 4)
        {
            switch (pp)
            {
                case "Bulbasaur":
                    sidePanel4.image.sprite = ui.bulbasaur;
                    break;
                case "Ivysaur":
                    sidePanel4.image.sprite = ui.ivysaur;
                    break;
                case "Venusaur":
                    sidePanel4.image.sprite = ui.venusaur;
                    break;
                case "Charmander":
                    sidePanel4.image.sprite = ui.charmander;
                    break;
                case "Charmeleon":
                    sidePanel4.image.sprite = ui.charmeleon;
                    break;
                case "Charizard":
                    sidePanel4.image.sprite = ui.charizard;
                    break;
                case "Squirtle":
                    sidePanel4.image.sprite = ui.squirtle;
                    break;
                case "Wartortle":
                    sidePanel4.image.sprite = ui.wartortle;
                    break;
                case "Blastoise":
                    sidePanel4.image.sprite = ui.blastoise;
                    break;
                case "Caterpie":
                    sidePanel4.image.sprite = ui.caterpie;
                    break;
                case "Metapod":
                    sidePanel4.image.sprite = ui.metapad;
                    break;
                case "Butterfree":
                    sidePanel4.image.sprite = ui.butterfree;
                    break;
                case "Pidgey":
                    sidePanel4.image.sprite = ui.pidgey;
                    break;
                case "Pidgeotto":
                    sidePanel4.image.sprite = ui.pidgeotto;
                    break;
                case "Pidgeot":
                    sidePanel4.image.sprite = ui.pidgeot;
                    break;
                case "Rattata":
                    sidePanel4.image.sprite = ui.rattata;
                    break;
                case "Raticate":
                    sidePanel4.image.sprite = ui.raticate;
                    break;
                case "Spearow":
                    sidePanel4.image.sprite = ui.spearow;
                    break;
                case "Fearow":
                    sidePanel4.image.sprite = ui.fearow;
                    break;
                case "Ekans":
                    sidePanel4.image.sprite = ui.ekans;
                    break;
                case "Arbok":
                    sidePanel4.image.sprite = ui.arbok;
                    break;
                case "Pikachu":
                    sidePanel4.image.sprite = ui.pikachu;
                    break;
                case "Nidoran":
                    sidePanel4.image.sprite = ui.nidoran;
                    break;
                case "Nidorina":
                    sidePanel4.image.sprite = ui.nidorina;
                    break;
                case "Nidoqueen":
                    sidePanel4.image.sprite = ui.nidoqueen;
                    break;
                case "Jigglypuff":
                    sidePanel4.image.sprite = ui.jiggly;
                    break;
                case "Zubat":
                    sidePanel4.image.sprite = ui.zubat;
                    break;
                case "Golbat":
                    sidePanel4.image.sprite = ui.golbat;
                    break;
                case "Mankey":
                    sidePanel4.image.sprite = ui.mankey;
                    break;
                case "Abra":
                    sidePanel4.image.sprite = ui.abra;
                    break;
                case "Geodude":
                    sidePanel4.image.sprite = ui.geodude;
                    break;
                case "Graveler":
                    sidePanel4.image.sprite = ui.graveler;
                    break;
                case "Onix":
                    sidePanel4.image.sprite = ui.onix;
                    break;
                case "Paras":
                    sidePanel4.image.sprite = ui.paras;
                    break;
            }
        }
        // Panel 5 uses the same mapping onto sidePanel5.
        if (panel == 5)
        {
            switch (pp)
            {
                case "Bulbasaur":
                    sidePanel5.image.sprite = ui.bulbasaur;
                    break;
                case "Ivysaur":
                    sidePanel5.image.sprite = ui.ivysaur;
                    break;
                case "Venusaur":
                    sidePanel5.image.sprite = ui.venusaur;
                    break;
                case "Charmander":
                    sidePanel5.image.sprite = ui.charmander;
                    break;
                case "Charmeleon":
                    sidePanel5.image.sprite = ui.charmeleon;
                    break;
                case "Charizard":
                    sidePanel5.image.sprite = ui.charizard;
                    break;
                case "Squirtle":
                    sidePanel5.image.sprite = ui.squirtle;
                    break;
                case "Wartortle":
                    sidePanel5.image.sprite = ui.wartortle;
                    break;
                case "Blastoise":
                    sidePanel5.image.sprite = ui.blastoise;
                    break;
                case "Caterpie":
                    sidePanel5.image.sprite = ui.caterpie;
                    break;
                case "Metapod":
                    sidePanel5.image.sprite = ui.metapad;
                    break;
                case "Butterfree":
                    sidePanel5.image.sprite = ui.butterfree;
                    break;
                case "Pidgey":
                    sidePanel5.image.sprite = ui.pidgey;
                    break;
                case "Pidgeotto":
                    sidePanel5.image.sprite = ui.pidgeotto;
                    break;
                case "Pidgeot":
                    sidePanel5.image.sprite = ui.pidgeot;
                    break;
                case "Rattata":
                    sidePanel5.image.sprite = ui.rattata;
                    break;
                case "Raticate":
                    sidePanel5.image.sprite = ui.raticate;
                    break;
                case "Spearow":
                    sidePanel5.image.sprite = ui.spearow;
                    break;
                case "Fearow":
                    sidePanel5.image.sprite = ui.fearow;
                    break;
                case "Ekans":
                    sidePanel5.image.sprite = ui.ekans;
                    break;
                case "Arbok":
                    sidePanel5.image.sprite = ui.arbok;
                    break;
                case "Pikachu":
                    sidePanel5.image.sprite = ui.pikachu;
                    break;
                case "Nidoran":
                    sidePanel5.image.sprite = ui.nidoran;
                    break;
                case "Nidorina":
                    sidePanel5.image.sprite = ui.nidorina;
                    break;
                case "Nidoqueen":
                    sidePanel5.image.sprite = ui.nidoqueen;
                    break;
                case "Jigglypuff":
                    sidePanel5.image.sprite = ui.jiggly;
                    break;
                case "Zubat":
                    sidePanel5.image.sprite = ui.zubat;
                    break;
                case "Golbat":
                    sidePanel5.image.sprite = ui.golbat;
                    break;
                case "Mankey":
                    sidePanel5.image.sprite = ui.mankey;
                    break;
                case "Abra":
                    sidePanel5.image.sprite = ui.abra;
                    break;
                case "Geodude":
                    sidePanel5.image.sprite = ui.geodude;
                    break;
                case "Graveler":
                    sidePanel5.image.sprite = ui.graveler;
                    break;
                case "Onix":
                    sidePanel5.image.sprite = ui.onix;
                    break;
                case "Paras":
                    sidePanel5.image.sprite = ui.paras;
                    break;
            }
        }
        // Panel 6 uses the same mapping onto sidePanel6. This is the last of the six blocks. A
        // panel value that matched none of them, or a name with no case, leaves the icons as they
        // were.
        if (panel == 6)
        {
            switch (pp)
            {
                case "Bulbasaur":
                    sidePanel6.image.sprite = ui.bulbasaur;
                    break;
                case "Ivysaur":
                    sidePanel6.image.sprite = ui.ivysaur;
                    break;
                case "Venusaur":
                    sidePanel6.image.sprite = ui.venusaur;
                    break;
                case "Charmander":
                    sidePanel6.image.sprite = ui.charmander;
                    break;
                case "Charmeleon":
                    sidePanel6.image.sprite = ui.charmeleon;
                    break;
                case "Charizard":
                    sidePanel6.image.sprite = ui.charizard;
                    break;
                case "Squirtle":
                    sidePanel6.image.sprite = ui.squirtle;
                    break;
                case "Wartortle":
                    sidePanel6.image.sprite = ui.wartortle;
                    break;
                case "Blastoise":
                    sidePanel6.image.sprite = ui.blastoise;
                    break;
                case "Caterpie":
                    sidePanel6.image.sprite = ui.caterpie;
                    break;
                case "Metapod":
                    sidePanel6.image.sprite = ui.metapad;
                    break;
                case "Butterfree":
                    sidePanel6.image.sprite = ui.butterfree;
                    break;
                case "Pidgey":
                    sidePanel6.image.sprite = ui.pidgey;
                    break;
                case "Pidgeotto":
                    sidePanel6.image.sprite = ui.pidgeotto;
                    break;
                case "Pidgeot":
                    sidePanel6.image.sprite = ui.pidgeot;
                    break;
                case "Rattata":
                    sidePanel6.image.sprite = ui.rattata;
                    break;
                case "Raticate":
                    sidePanel6.image.sprite = ui.raticate;
                    break;
                case "Spearow":
                    sidePanel6.image.sprite = ui.spearow;
                    break;
                case "Fearow":
                    sidePanel6.image.sprite = ui.fearow;
                    break;
                case "Ekans":
                    sidePanel6.image.sprite = ui.ekans;
                    break;
                case "Arbok":
                    sidePanel6.image.sprite = ui.arbok;
                    break;
                case "Pikachu":
                    sidePanel6.image.sprite = ui.pikachu;
                    break;
                case "Nidoran":
                    sidePanel6.image.sprite = ui.nidoran;
                    break;
                case "Nidorina":
                    sidePanel6.image.sprite = ui.nidorina;
                    break;
                case "Nidoqueen":
                    sidePanel6.image.sprite = ui.nidoqueen;
                    break;
                case "Jigglypuff":
                    sidePanel6.image.sprite = ui.jiggly;
                    break;
                case "Zubat":
                    sidePanel6.image.sprite = ui.zubat;
                    break;
                case "Golbat":
                    sidePanel6.image.sprite = ui.golbat;
                    break;
                case "Mankey":
                    sidePanel6.image.sprite = ui.mankey;
                    break;
                case "Abra":
                    sidePanel6.image.sprite = ui.abra;
                    break;
                case "Geodude":
                    sidePanel6.image.sprite = ui.geodude;
                    break;
                case "Graveler":
                    sidePanel6.image.sprite = ui.graveler;
                    break;
                case "Onix":
                    sidePanel6.image.sprite = ui.onix;
                    break;
                case "Paras":
                    sidePanel6.image.sprite = ui.paras;
                    break;
            }
        }
    }
}
