/*
 * Keeps a six-slot party panel in step with saved data. Awake caches each slot's species name and
 * the current selection from ZPlayerPrefs. Check, CheckButtons and CheckHealth then turn those
 * cached names into level labels, portrait sprites, selection arrows, button states and health
 * labels on BattleUI. Start and OnEnable trigger the refreshes, and ChangeCurrentPKM handles
 * picking a slot: it stores the new choice back to ZPlayerPrefs before redrawing. Per-slot data is
 * looked up by joining the species name with a suffix, so the name string also serves as the save
 * key, and slot names are read only in Awake.
 */
using UnityEngine;
using UnityEngine.UI;//to use UI components.

public class BattlePanelSync : MonoBehaviour
{


    private BattleExecuter E;
    /// <summary>
    /// The scene's BattleUI, located once in Awake; it supplies the slot buttons, the six selection
    /// arrows and every species sprite used below.
    /// </summary>
    private BattleUI ui;

    /// <summary>
    /// Portrait image for each party slot, 1 to 6 in order; Check swaps its sprite according to the
    /// species name in that slot.
    /// </summary>
    public Image I1;
    public Image I2;
    public Image I3;
    public Image I4;
    public Image I5;
    public Image I6;

    /// <summary>
    /// Level label for each slot, showing "Lvl : n", or "--" when slot 2 to 6 is empty.
    /// </summary>
    public Text LText1;
    public Text LText2;
    public Text LText3;
    public Text LText4;
    public Text LText5;
    public Text LText6;

    /// <summary>
    /// Health label for each slot, filled only by CheckHealth as "current/max", with a color that
    /// marks the state.
    /// </summary>
    public Text HText1;
    public Text HText2;
    public Text HText3;
    public Text HText4;
    public Text HText5;
    public Text HText6;

    /// <summary>
    /// Species name saved under keys "Slot1" to "Slot6". A null or empty value marks slots 2 to 6
    /// as empty, and the name is also the prefix of that slot's "Level" and "Health" keys.
    /// </summary>
    string Slot1;
    string Slot2;
    string Slot3;
    string Slot4;
    string Slot5;
    string Slot6;

    /// <summary>
    /// Species name of the selected party member. It is kept as a name rather than a slot index,
    /// and Check finds its slot again by string equality.
    /// </summary>
    string currentPokemon;
    // Use this for initialization
    void Awake()
    {
        // Both lookups and all reads happen in Awake because Unity runs it before OnEnable and
        // Start, which call Check at once and need ui and the slot names in place.
        ui = FindObjectOfType<BattleUI>();
        E = FindObjectOfType<BattleExecuter>();
        // Each slot string is kept exactly as read. Whatever ZPlayerPrefs returns here decides,
        // through string.IsNullOrEmpty, whether slots 2 to 6 are treated as empty by every method
        // below.
        Slot1 = ZPlayerPrefs.GetString("Slot1");
        Slot2 = ZPlayerPrefs.GetString("Slot2");
        Slot3 = ZPlayerPrefs.GetString("Slot3");
        Slot4 = ZPlayerPrefs.GetString("Slot4");
        Slot5 = ZPlayerPrefs.GetString("Slot5");
        Slot6 = ZPlayerPrefs.GetString("Slot6");

        // The selection is stored by name, so it still resolves as long as that species sits in
        // some slot; its position is not saved.
        currentPokemon = ZPlayerPrefs.GetString("CurrentPKM");
    }

    void Start()
    {
        // Unity calls Start after the first OnEnable, so the panel is refreshed twice on its first
        // frame. Hiding every arrow first means at most one arrow stays visible after Check, and
        // none if the selection matches no slot.
        ui.Arrow1.SetActive(false);
        ui.Arrow2.SetActive(false);
        ui.Arrow3.SetActive(false);
        ui.Arrow4.SetActive(false);
        ui.Arrow5.SetActive(false);
        ui.Arrow6.SetActive(false);
        Check();
    }

    void OnEnable()
    {
        // Runs each time the panel is enabled, so levels, portraits, arrows and button states
        // follow the cached names. Health labels are not touched here and change only through
        // CheckHealth.
        Check();
        CheckButtons();
    }

    void CheckButtons()
    {
        // Enables the buttons for slots 2 to 6 only when that slot holds a name, so those buttons
        // cannot be clicked for an empty slot. The slot 1 button is never changed here.
        if (string.IsNullOrEmpty(Slot2))
            ui.twoButton.interactable = false;
        else
            ui.twoButton.interactable = true;
        if (string.IsNullOrEmpty(Slot3))
            ui.threeButton.interactable = false;
        else
            ui.threeButton.interactable = true;
        if (string.IsNullOrEmpty(Slot4))
            ui.fourButton.interactable = false;
        else
            ui.fourButton.interactable = true;

        if (string.IsNullOrEmpty(Slot5))
            ui.fiveButton.interactable = false;
        else
            ui.fiveButton.interactable = true;

        if (string.IsNullOrEmpty(Slot6))
            ui.sixButton.interactable = false;
        else
            ui.sixButton.interactable = true;

    }

    /// <summary>
    /// Rebuilds all six slots from the cached names in three passes: level labels, portrait
    /// sprites, then the selection arrow. Levels are read fresh from ZPlayerPrefs on each call, so
    /// a level saved elsewhere shows on the next call, but a change of which species sits in a slot
    /// does not.
    /// </summary>
    public void Check()
    {
        // Slot 1 is written without an empty check, unlike slots 2 to 6. The key is the name plus
        // "Level": a slot holding "Pikachu" reads "PikachuLevel" and, if that stores 12, shows
        // "Lvl : 12".
        LText1.text = "Lvl : " + ZPlayerPrefs.GetInt(Slot1 + "Level").ToString();
        if (!string.IsNullOrEmpty(Slot2))
        {
            LText2.text = "Lvl : " + ZPlayerPrefs.GetInt(Slot2 + "Level").ToString();
        }
        else
        {
            // An empty slot gets a placeholder, so no lookup is made under a key that would be
            // just "Level".
            LText2.text = "--";
        }
        if (!string.IsNullOrEmpty(Slot3))
        {
            LText3.text = "Lvl : " + ZPlayerPrefs.GetInt(Slot3 + "Level").ToString();
        }
        else
        {
            LText3.text = "--";
        }
        if (!string.IsNullOrEmpty(Slot4))
        {
            LText4.text = "Lvl : " + ZPlayerPrefs.GetInt(Slot4 + "Level").ToString();
        }
        else
        {
            LText4.text = "--";
        }
        if (!string.IsNullOrEmpty(Slot5))
        {
            LText5.text = "Lvl : " + ZPlayerPrefs.GetInt(Slot5 + "Level").ToString();
        }
        else
        {
            LText5.text = "--";
        }
        if (!string.IsNullOrEmpty(Slot6))
        {
            LText6.text = "Lvl : " + ZPlayerPrefs.GetInt(Slot6 + "Level").ToString();
        }
        else
        {
            LText6.text = "--";
        }

        // Maps the 33 recognised species names to BattleUI sprites. A name not listed, including
        // an empty slot, matches no case and leaves the image with the sprite it already had.
        // Metapod and Jigglypuff read the fields named metapad and jiggly. The list is repeated
        // per slot, so a new species must be added to all six switches.
        switch (Slot1)
        {
            case "Bulbasaur": I1.sprite = ui.bulbasaur; break;
            case "Ivysaur": I1.sprite = ui.ivysaur; break;
            case "Venusaur": I1.sprite = ui.venusaur; break;
            case "Squirtle": I1.sprite = ui.squirtle; break;
            case "Wartortle": I1.sprite = ui.wartortle; break;
            case "Blastoise": I1.sprite = ui.blastoise; break;
            case "Charmander": I1.sprite = ui.charmander; break;
            case "Charmeleon": I1.sprite = ui.charmeleon; break;
            case "Charizard": I1.sprite = ui.charizard; break;
            case "Caterpie": I1.sprite = ui.caterpie; break;
            case "Metapod": I1.sprite = ui.metapad; break;
            case "Pidgey": I1.sprite = ui.pidgey; break;
            case "Pidgeotto": I1.sprite = ui.pidgeotto; break;
            case "Pidgeot": I1.sprite = ui.pidgeot; break;
            case "Rattata": I1.sprite = ui.rattata; break;
            case "Raticate": I1.sprite = ui.raticate; break;
            case "Spearow": I1.sprite = ui.spearow; break;
            case "Fearow": I1.sprite = ui.fearow; break;
            case "Ekans": I1.sprite = ui.ekans; break;
            case "Arbok": I1.sprite = ui.arbok; break;
            case "Pikachu": I1.sprite = ui.pikachu; break;
            case "Nidoran": I1.sprite = ui.nidoran; break;
            case "Nidorina": I1.sprite = ui.nidorina; break;
            case "Nidoqueen": I1.sprite = ui.nidoqueen; break;
            case "Jigglypuff": I1.sprite = ui.jiggly; break;
            case "Zubat": I1.sprite = ui.zubat; break;
            case "Geodude": I1.sprite = ui.geodude; break;
            case "Graveler": I1.sprite = ui.graveler; break;
            case "Abra": I1.sprite = ui.abra; break;
            case "Paras": I1.sprite = ui.paras; break;
            case "Onix": I1.sprite = ui.onix; break;
            case "Mankey": I1.sprite = ui.mankey; break;
            case "Growlithe": I1.sprite = ui.growlithe; break;
        }
        // Same mapping as slot 1, applied to I2; when slot 2 is empty, I2 keeps its previous
        // sprite.
        switch (Slot2)
        {
            case "Bulbasaur": I2.sprite = ui.bulbasaur; break;
            case "Ivysaur": I2.sprite = ui.ivysaur; break;
            case "Venusaur": I2.sprite = ui.venusaur; break;
            case "Squirtle": I2.sprite = ui.squirtle; break;
            case "Wartortle": I2.sprite = ui.wartortle; break;
            case "Blastoise": I2.sprite = ui.blastoise; break;
            case "Charmander": I2.sprite = ui.charmander; break;
            case "Charmeleon": I2.sprite = ui.charmeleon; break;
            case "Charizard": I2.sprite = ui.charizard; break;
            case "Caterpie": I2.sprite = ui.caterpie; break;
            case "Metapod": I2.sprite = ui.metapad; break;
            case "Pidgey": I2.sprite = ui.pidgey; break;
            case "Pidgeotto": I2.sprite = ui.pidgeotto; break;
            case "Pidgeot": I2.sprite = ui.pidgeot; break;
            case "Rattata": I2.sprite = ui.rattata; break;
            case "Raticate": I2.sprite = ui.raticate; break;
            case "Spearow": I2.sprite = ui.spearow; break;
            case "Fearow": I2.sprite = ui.fearow; break;
            case "Ekans": I2.sprite = ui.ekans; break;
            case "Arbok": I2.sprite = ui.arbok; break;
            case "Pikachu": I2.sprite = ui.pikachu; break;
            case "Nidoran": I2.sprite = ui.nidoran; break;
            case "Nidorina": I2.sprite = ui.nidorina; break;
            case "Nidoqueen": I2.sprite = ui.nidoqueen; break;
            case "Jigglypuff": I2.sprite = ui.jiggly; break;
            case "Zubat": I2.sprite = ui.zubat; break;
            case "Geodude": I2.sprite = ui.geodude; break;
            case "Graveler": I2.sprite = ui.graveler; break;
            case "Abra": I2.sprite = ui.abra; break;
            case "Paras": I2.sprite = ui.paras; break;
            case "Onix": I2.sprite = ui.onix; break;
            case "Mankey": I2.sprite = ui.mankey; break;
            case "Growlithe": I2.sprite = ui.growlithe; break;
        }
        // Same mapping, applied to I3.
        switch (Slot3)
        {
            case "Bulbasaur": I3.sprite = ui.bulbasaur; break;
            case "Ivysaur": I3.sprite = ui.ivysaur; break;
            case "Venusaur": I3.sprite = ui.venusaur; break;
            case "Squirtle": I3.sprite = ui.squirtle; break;
            case "Wartortle": I3.sprite = ui.wartortle; break;
            case "Blastoise": I3.sprite = ui.blastoise; break;
            case "Charmander": I3.sprite = ui.charmander; break;
            case "Charmeleon": I3.sprite = ui.charmeleon; break;
            case "Charizard": I3.sprite = ui.charizard; break;
            case "Caterpie": I3.sprite = ui.caterpie; break;
            case "Metapod": I3.sprite = ui.metapad; break;
            case "Pidgey": I3.sprite = ui.pidgey; break;
            case "Pidgeotto": I3.sprite = ui.pidgeotto; break;
            case "Pidgeot": I3.sprite = ui.pidgeot; break;
            case "Rattata": I3.sprite = ui.rattata; break;
            case "Raticate": I3.sprite = ui.raticate; break;
            case "Spearow": I3.sprite = ui.spearow; break;
            case "Fearow": I3.sprite = ui.fearow; break;
            case "Ekans": I3.sprite = ui.ekans; break;
            case "Arbok": I3.sprite = ui.arbok; break;
            case "Pikachu": I3.sprite = ui.pikachu; break;
            case "Nidoran": I3.sprite = ui.nidoran; break;
            case "Nidorina": I3.sprite = ui.nidorina; break;
            case "Nidoqueen": I3.sprite = ui.nidoqueen; break;
            case "Jigglypuff": I3.sprite = ui.jiggly; break;
            case "Zubat": I3.sprite = ui.zubat; break;
            case "Geodude": I3.sprite = ui.geodude; break;
            case "Graveler": I3.sprite = ui.graveler; break;
            case "Abra": I3.sprite = ui.abra; break;
            case "Paras": I3.sprite = ui.paras; break;
            case "Onix": I3.sprite = ui.onix; break;
            case "Mankey": I3.sprite = ui.mankey; break;
            case "Growlithe": I3.sprite = ui.growlithe; break;
        }
        // Same mapping, applied to I4.
        switch (Slot4)
        {
            case "Bulbasaur": I4.sprite = ui.bulbasaur; break;
            case "Ivysaur": I4.sprite = ui.ivysaur; break;
            case "Venusaur": I4.sprite = ui.venusaur; break;
            case "Squirtle": I4.sprite = ui.squirtle; break;
            case "Wartortle": I4.sprite = ui.wartortle; break;
            case "Blastoise": I4.sprite = ui.blastoise; break;
            case "Charmander": I4.sprite = ui.charmander; break;
            case "Charmeleon": I4.sprite = ui.charmeleon; break;
            case "Charizard": I4.sprite = ui.charizard; break;
            case "Caterpie": I4.sprite = ui.caterpie; break;
            case "Metapod": I4.sprite = ui.metapad; break;
            case "Pidgey": I4.sprite = ui.pidgey; break;
            case "Pidgeotto": I4.sprite = ui.pidgeotto; break;
            case "Pidgeot": I4.sprite = ui.pidgeot; break;
            case "Rattata": I4.sprite = ui.rattata; break;
            case "Raticate": I4.sprite = ui.raticate; break;
            case "Spearow": I4.sprite = ui.spearow; break;
            case "Fearow": I4.sprite = ui.fearow; break;
            case "Ekans": I4.sprite = ui.ekans; break;
            case "Arbok": I4.sprite = ui.arbok; break;
            case "Pikachu": I4.sprite = ui.pikachu; break;
            case "Nidoran": I4.sprite = ui.nidoran; break;
            case "Nidorina": I4.sprite = ui.nidorina; break;
            case "Nidoqueen": I4.sprite = ui.nidoqueen; break;
            case "Jigglypuff": I4.sprite = ui.jiggly; break;
            case "Zubat": I4.sprite = ui.zubat; break;
            case "Geodude": I4.sprite = ui.geodude; break;
            case "Graveler": I4.sprite = ui.graveler; break;
            case "Abra": I4.sprite = ui.abra; break;
            case "Paras": I4.sprite = ui.paras; break;
            case "Onix": I4.sprite = ui.onix; break;
            case "Mankey": I4.sprite = ui.mankey; break;
            case "Growlithe": I4.sprite = ui.growlithe; break;
        }
        // Same mapping, applied to I5.
        switch (Slot5)
        {
            case "Bulbasaur": I5.sprite = ui.bulbasaur; break;
            case "Ivysaur": I5.sprite = ui.ivysaur; break;
            case "Venusaur": I5.sprite = ui.venusaur; break;
            case "Squirtle": I5.sprite = ui.squirtle; break;
            case "Wartortle": I5.sprite = ui.wartortle; break;
            case "Blastoise": I5.sprite = ui.blastoise; break;
            case "Charmander": I5.sprite = ui.charmander; break;
            case "Charmeleon": I5.sprite = ui.charmeleon; break;
            case "Charizard": I5.sprite = ui.charizard; break;
            case "Caterpie": I5.sprite = ui.caterpie; break;
            case "Metapod": I5.sprite = ui.metapad; break;
            case "Pidgey": I5.sprite = ui.pidgey; break;
            case "Pidgeotto": I5.sprite = ui.pidgeotto; break;
            case "Pidgeot": I5.sprite = ui.pidgeot; break;
            case "Rattata": I5.sprite = ui.rattata; break;
            case "Raticate": I5.sprite = ui.raticate; break;
            case "Spearow": I5.sprite = ui.spearow; break;
            case "Fearow": I5.sprite = ui.fearow; break;
            case "Ekans": I5.sprite = ui.ekans; break;
            case "Arbok": I5.sprite = ui.arbok; break;
            case "Pikachu": I5.sprite = ui.pikachu; break;
            case "Nidoran": I5.sprite = ui.nidoran; break;
            case "Nidorina": I5.sprite = ui.nidorina; break;
            case "Nidoqueen": I5.sprite = ui.nidoqueen; break;
            case "Jigglypuff": I5.sprite = ui.jiggly; break;
            case "Zubat": I5.sprite = ui.zubat; break;
            case "Geodude": I5.sprite = ui.geodude; break;
            case "Graveler": I5.sprite = ui.graveler; break;
            case "Abra": I5.sprite = ui.abra; break;
            case "Paras": I5.sprite = ui.paras; break;
            case "Onix": I5.sprite = ui.onix; break;
            case "Mankey": I5.sprite = ui.mankey; break;
            case "Growlithe": I5.sprite = ui.growlithe; break;
        }
        // Same mapping, applied to I6, the last slot.
        switch (Slot6)
        {
            case "Bulbasaur": I6.sprite = ui.bulbasaur; break;
            case "Ivysaur": I6.sprite = ui.ivysaur; break;
            case "Venusaur": I6.sprite = ui.venusaur; break;
            case "Squirtle": I6.sprite = ui.squirtle; break;
            case "Wartortle": I6.sprite = ui.wartortle; break;
            case "Blastoise": I6.sprite = ui.blastoise; break;
            case "Charmander": I6.sprite = ui.charmander; break;
            case "Charmeleon": I6.sprite = ui.charmeleon; break;
            case "Charizard": I6.sprite = ui.charizard; break;
            case "Caterpie": I6.sprite = ui.caterpie; break;
            case "Metapod": I6.sprite = ui.metapad; break;
            case "Pidgey": I6.sprite = ui.pidgey; break;
            case "Pidgeotto": I6.sprite = ui.pidgeotto; break;
            case "Pidgeot": I6.sprite = ui.pidgeot; break;
            case "Rattata": I6.sprite = ui.rattata; break;
            case "Raticate": I6.sprite = ui.raticate; break;
            case "Spearow": I6.sprite = ui.spearow; break;
            case "Fearow": I6.sprite = ui.fearow; break;
            case "Ekans": I6.sprite = ui.ekans; break;
            case "Arbok": I6.sprite = ui.arbok; break;
            case "Pikachu": I6.sprite = ui.pikachu; break;
            case "Nidoran": I6.sprite = ui.nidoran; break;
            case "Nidorina": I6.sprite = ui.nidorina; break;
            case "Nidoqueen": I6.sprite = ui.nidoqueen; break;
            case "Jigglypuff": I6.sprite = ui.jiggly; break;
            case "Zubat": I6.sprite = ui.zubat; break;
            case "Geodude": I6.sprite = ui.geodude; break;
            case "Graveler": I6.sprite = ui.graveler; break;
            case "Abra": I6.sprite = ui.abra; break;
            case "Paras": I6.sprite = ui.paras; break;
            case "Onix": I6.sprite = ui.onix; break;
            case "Mankey": I6.sprite = ui.mankey; break;
            case "Growlithe": I6.sprite = ui.growlithe; break;
        }




        // Shows the arrow for the first slot whose name equals the selection and hides the other
        // five. If two slots hold the same species, the lower-numbered slot wins. Because this is
        // plain string equality, an empty selection also matches the first empty slot. If nothing
        // matches, every arrow keeps its previous state.
        if (currentPokemon == Slot1)
        {
            ui.Arrow1.SetActive(true);
            ui.Arrow2.SetActive(false);
            ui.Arrow3.SetActive(false);
            ui.Arrow4.SetActive(false);
            ui.Arrow5.SetActive(false);
            ui.Arrow6.SetActive(false);
        }
        else if (currentPokemon == Slot2)
        {
            ui.Arrow1.SetActive(false);
            ui.Arrow2.SetActive(true);
            ui.Arrow3.SetActive(false);
            ui.Arrow4.SetActive(false);
            ui.Arrow5.SetActive(false);
            ui.Arrow6.SetActive(false);
        }
        else if (currentPokemon == Slot3)
        {
            ui.Arrow1.SetActive(false);
            ui.Arrow2.SetActive(false);
            ui.Arrow3.SetActive(true);
            ui.Arrow4.SetActive(false);
            ui.Arrow5.SetActive(false);
            ui.Arrow6.SetActive(false);
        }
        else if (currentPokemon == Slot4)
        {
            ui.Arrow1.SetActive(false);
            ui.Arrow2.SetActive(false);
            ui.Arrow3.SetActive(false);
            ui.Arrow4.SetActive(true);
            ui.Arrow5.SetActive(false);
            ui.Arrow6.SetActive(false);
        }
        else if (currentPokemon == Slot5)
        {
            ui.Arrow1.SetActive(false);
            ui.Arrow2.SetActive(false);
            ui.Arrow3.SetActive(false);
            ui.Arrow4.SetActive(false);
            ui.Arrow5.SetActive(true);
            ui.Arrow6.SetActive(false);
        }
        else if (currentPokemon == Slot6)
        {
            // Reached only when slots 1 to 5 all differ from the selection; each branch sets all
            // six arrows, so exactly one stays active.
            ui.Arrow1.SetActive(false);
            ui.Arrow2.SetActive(false);
            ui.Arrow3.SetActive(false);
            ui.Arrow4.SetActive(false);
            ui.Arrow5.SetActive(false);
            ui.Arrow6.SetActive(true);
        }
    }

    /// <summary>
    /// Selects the party member in slot 1 to 6, plays that button's scale animation, saves the
    /// choice and redraws levels, portraits, arrows and health. Any other slot value matches no
    /// case, so the current name is saved unchanged and the panel simply refreshes.
    /// </summary>
    public void ChangeCurrentPKM(int slot)
    {
        switch (slot)
        {
            // GetComponentInParent looks for an Animator on the button's own GameObject and then
            // its ancestors. Play with normalized time 0 restarts "BigScale1" from its start even
            // if it is already running, so every tap replays it.
            case 1: currentPokemon = Slot1; ui.oneButton.GetComponentInParent<Animator>().Play("BigScale1", -1, 0f); break;
            case 2: currentPokemon = Slot2; ui.twoButton.GetComponentInParent<Animator>().Play("BigScale1", -1, 0f); break;
            case 3: currentPokemon = Slot3; ui.threeButton.GetComponentInParent<Animator>().Play("BigScale1", -1, 0f); break;
            case 4: currentPokemon = Slot4; ui.fourButton.GetComponentInParent<Animator>().Play("BigScale1", -1, 0f); break;
            case 5: currentPokemon = Slot5; ui.fiveButton.GetComponentInParent<Animator>().Play("BigScale1", -1, 0f); break;
            case 6: currentPokemon = Slot6; ui.sixButton.GetComponentInParent<Animator>().Play("BigScale1", -1, 0f); break;
        }
        // Saving by name lets the next Awake restore the selection. For example, picking slot 3
        // holding "Abra" leaves "CurrentPKM" set to "Abra".
        ZPlayerPrefs.SetString("CurrentPKM", currentPokemon);
        // Check must run after currentPokemon is updated so the arrow moves to the new slot.
        // CheckHealth follows because Check leaves health labels alone.
        Check();
        CheckHealth();
    }

    /// <summary>
    /// Writes "current/max" into each health label. The current value is read from the name plus
    /// "Health", and max comes from PokemonStats.MaxHealth for the name and its saved level. A
    /// stored value of exactly -100 shows as 0 in red, and any other stored value shows in white.
    /// An empty slot 2 to 6 shows "--" in yellow with no lookups at all.
    /// </summary>
    public void CheckHealth()
    {
        // Slot 1 is read without an empty check. For example, if "GeodudeHealth" holds 35 and
        // MaxHealth returns 50, the label reads "35/50" in white; if it holds -100, the label
        // reads "0/50" in red.
        float now = ZPlayerPrefs.GetFloat(Slot1 + "Health");
        float total = PokemonStats.MaxHealth(Slot1, ZPlayerPrefs.GetInt(Slot1 + "Level"));
        // This is exact float equality, so only -100 itself is shown as 0. Any other value,
        // including other negatives, is printed as stored.
        if (now == -100)
        {
            HText1.text = "0" + "/" + total.ToString();
            HText1.color = Color.red;
        }
        else
        {
            HText1.text = now.ToString() + "/" + total.ToString();
            HText1.color = Color.white;
        }

        // Slots 2 to 6 repeat the slot 1 logic behind an empty check, so MaxHealth is never called
        // with an empty name for them.
        if (string.IsNullOrEmpty(Slot2))
        {
            HText2.text = "--";
            HText2.color = Color.yellow;
        }
        else
        {
            // Locals are numbered per slot because each block copies the slot 1 block with its own
            // keys, label and maximum.
            float now2 = ZPlayerPrefs.GetFloat(Slot2 + "Health");
            float total2 = PokemonStats.MaxHealth(Slot2, ZPlayerPrefs.GetInt(Slot2 + "Level"));
            if (now2 == -100)
            {
                HText2.text = "0" + "/" + total2.ToString();
                HText2.color = Color.red;
            }
            else
            {
                HText2.text = now2.ToString() + "/" + total2.ToString();
                HText2.color = Color.white;
            }
        }

        if (string.IsNullOrEmpty(Slot3))
        {
            HText3.text = "--";
            HText3.color = Color.yellow;
        }
        else
        {
            float now3 = ZPlayerPrefs.GetFloat(Slot3 + "Health");
            float total3 = PokemonStats.MaxHealth(Slot3, ZPlayerPrefs.GetInt(Slot3 + "Level"));
            if (now3 == -100)
            {
                HText3.text = "0" + "/" + total3.ToString();
                HText3.color = Color.red;
            }
            else
            {
                HText3.text = now3.ToString() + "/" + total3.ToString();
                HText3.color = Color.white;
            }
        }

        if (string.IsNullOrEmpty(Slot4))
        {
            HText4.text = "--";
            HText4.color = Color.yellow;
        }
        else
        {
            float now4 = ZPlayerPrefs.GetFloat(Slot4 + "Health");
            float total4 = PokemonStats.MaxHealth(Slot4, ZPlayerPrefs.GetInt(Slot4 + "Level"));
            // Same -100 rule as slot 1: the stored value is replaced by 0 in the text while the
            // maximum is still shown.
            if (now4 == -100)
            {
                HText4.text = "0" + "/" + total4.ToString();
                HText4.color = Color.red;
            }
            else
            {
                HText4.text = now4.ToString() + "/" + total4.ToString();
                HText4.color = Color.white;
            }
        }

        if (string.IsNullOrEmpty(Slot5))
        {
            HText5.text = "--";
            HText5.color = Color.yellow;
        }
        else
        {
            float now5 = ZPlayerPrefs.GetFloat(Slot5 + "Health");
            float total5 = PokemonStats.MaxHealth(Slot5, ZPlayerPrefs.GetInt(Slot5 + "Level"));
            if (now5 == -100)
            {
                HText5.text = "0" + "/" + total5.ToString();
                HText5.color = Color.red;
            }
            else
            {
                HText5.text = now5.ToString() + "/" + total5.ToString();
                HText5.color = Color.white;
            }
        }

        if (string.IsNullOrEmpty(Slot6))
        {
            HText6.text = "--";
            HText6.color = Color.yellow;
        }
        else
        {
            float now6 = ZPlayerPrefs.GetFloat(Slot6 + "Health");
            float total6 = PokemonStats.MaxHealth(Slot6, ZPlayerPrefs.GetInt(Slot6 + "Level"));
            // Last slot; after this block every one of the six labels has been rewritten, so no
            // stale text or color from an earlier call remains.
            if (now6 == -100)
            {
                HText6.text = "0" + "/" + total6.ToString();
                HText6.color = Color.red;
            }
            else
            {
                HText6.text = now6.ToString() + "/" + total6.ToString();
                HText6.color = Color.white;
            }
        }

    }
}
