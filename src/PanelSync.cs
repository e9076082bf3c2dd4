/*
 * Keeps a six-slot party panel in step with saved data. For each slot it shows three things: the
 * level and health read from ZPlayerPrefs under the slot name plus "Level" or "Health", a sprite
 * picked from ui by that name, and an arrow on the slot whose name equals p.currentPokemon. Awake
 * looks up the three scene objects that every other method reads, so it has to run first. Start,
 * OnEnable and ChangeCurrentPKM all call Check. Start and OnEnable also call CheckHealth, and only
 * OnEnable sets button interactability. Empty names in slots 2–6 show "--" and no saved value is
 * read for them.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class PanelSync : MonoBehaviour
{
    /// <summary>
    /// Used only in OnEnable, where its enemy_died flag is cleared.
    /// </summary>
    Executer E;
    UIHolder ui;
    /// <summary>
    /// Every slot name and the current pick read by this class come from here, on each call, rather
    /// than being cached in this component.
    /// </summary>
    Player_Story p;

    /// <summary>
    /// Slot images, where image N always shows slot N's sprite. Check never clears an image, so it
    /// keeps its last sprite when its slot becomes empty or holds a name that no switch case lists.
    /// </summary>
    public Image I1;
    public Image I2;
    public Image I3;
    public Image I4;
    public Image I5;
    public Image I6;

    /// <summary>
    /// Level labels, written by Check as "Lvl : " plus the saved level, or "--" for an empty slot
    /// among 2–6.
    /// </summary>
    public Text LText1;
    public Text LText2;
    public Text LText3;
    public Text LText4;
    public Text LText5;
    public Text LText6;

    /// <summary>
    /// Health labels, written only by CheckHealth as current over maximum. White is the normal
    /// colour, red marks a stored health of -100, and yellow marks an empty slot.
    /// </summary>
    public Text HText1;
    public Text HText2;
    public Text HText3;
    public Text HText4;
    public Text HText5;
    public Text HText6;

    /// <summary>
    /// FindObjectOfType returns the first active loaded object of each type. OnEnable and Start
    /// dereference these without null checks, so each object must exist in the scene when this
    /// component awakes.
    /// </summary>
    private void Awake()
    {
        ui = FindObjectOfType<UIHolder>();
        p = FindObjectOfType<Player_Story>();
        E = FindObjectOfType<Executer>();
    }

    /// <summary>
    /// On first activation Unity calls OnEnable before Start, so Check has already set an arrow by
    /// now. Start hides all six arrows and then calls Check again to re-show the right one.
    /// </summary>
    private void Start()
    {
        // The arrows are cleared first because Check only changes arrows when currentPokemon
        // matches some slot. If nothing matches, the state set here stays and all arrows end up
        // hidden.
        ui.Arrow1.SetActive(false);
        ui.Arrow2.SetActive(false);
        ui.Arrow3.SetActive(false);
        ui.Arrow4.SetActive(false);
        ui.Arrow5.SetActive(false);
        ui.Arrow6.SetActive(false);

        Check();
        CheckHealth();

    }

    /// <summary>
    /// Runs each time the panel is shown. It rebuilds labels, sprites, arrows, button states and
    /// health from the current slot names and saved values, so nothing left over from the last
    /// showing persists.
    /// </summary>
    private void OnEnable()
    {
        Check();
        CheckButtons();
        CheckHealth();

        // Clears E.enemy_died whenever it is set. The refresh above runs the same way either way,
        // because the flag is checked only after it.
        if(E.enemy_died) {
            E.enemy_died = false;
        }

    }

    /// <summary>
    /// Makes the slot 2–6 buttons clickable only when their slot name is non-empty. A null name and
    /// an empty string both count as empty.
    /// </summary>
    private void CheckButtons()
    {
        // SLOT 2
        if(String.IsNullOrEmpty(p.Slot2)) {
            // Slot 1's button is never changed here. This matches Check and CheckHealth, which
            // read slot 1 without any emptiness test.
            ui.twoButton.interactable = false;
        } else {
            ui.twoButton.interactable = true;
        }

        // SLOT 3
        if (String.IsNullOrEmpty(p.Slot3)) {
            ui.threeButton.interactable = false;
        } else {
            ui.threeButton.interactable = true;
        }

        // SLOT 4
        if (String.IsNullOrEmpty(p.Slot4)) {
            ui.fourButton.interactable = false;
        } else {
            ui.fourButton.interactable = true;
        }

        // SLOT 5
        if (String.IsNullOrEmpty(p.Slot5)) {
            ui.fiveButton.interactable = false;
        } else {
            ui.fiveButton.interactable = true;
        }

        // SLOT 6
        if (String.IsNullOrEmpty(p.Slot6)) {
            ui.sixButton.interactable = false;
        } else {
            ui.sixButton.interactable = true;
        }

    }

    /// <summary>
    /// Holds no state of its own and rewrites labels, sprites and arrows from p on each call, so it
    /// can safely run any number of times. ChangeCurrentPKM calls it after every switch.
    /// </summary>
    public void Check()
    {
        // LEVEL
        LText1.text = "Lvl : " + ZPlayerPrefs.GetInt(p.Slot1 + "Level").ToString();

        // For slots 2–6, a null or empty name means the slot has no member. The label shows "--"
        // and no key is built from an empty name.
        if(!String.IsNullOrEmpty(p.Slot2))
            LText2.text = "Lvl : " + ZPlayerPrefs.GetInt(p.Slot2 + "Level").ToString();
        else
            LText2.text = "--";

        if (!String.IsNullOrEmpty(p.Slot3))
            LText3.text = "Lvl : " + ZPlayerPrefs.GetInt(p.Slot3 + "Level").ToString();
        else
            LText3.text = "--";

        if (!String.IsNullOrEmpty(p.Slot4))
            LText4.text = "Lvl : " + ZPlayerPrefs.GetInt(p.Slot4 + "Level").ToString();
        else
            LText4.text = "--";

        if (!String.IsNullOrEmpty(p.Slot5))
            LText5.text = "Lvl : " + ZPlayerPrefs.GetInt(p.Slot5 + "Level").ToString();
        else
            LText5.text = "--";

        if (!String.IsNullOrEmpty(p.Slot6))
            LText6.text = "Lvl : " + ZPlayerPrefs.GetInt(p.Slot6 + "Level").ToString();
        else
            LText6.text = "--";

        // IMAGES

        // SLOT 1
        switch (p.Slot1)
        {
            // Each case maps one exact, case-sensitive name to a ui sprite field. Metapod maps to
            // ui.metapad and Jigglypuff to ui.jiggly. There is no default case, so an unknown
            // name, null or an empty string leaves I1's sprite unchanged. Each slot has its own
            // copy of this table, so a new name needs a case in all six switches.
            case "Bulbasaur":
                I1.sprite = ui.bulbasaur;
            break;

            case "Ivysaur":
                I1.sprite = ui.ivysaur;
                break;

            case "Venusaur":
                I1.sprite = ui.venusaur;
                break;

            case "Squirtle":
                I1.sprite = ui.squirtle;
                break;

            case "Wartortle":
                I1.sprite = ui.wartortle;
                break;

            case "Blastoise":
                I1.sprite = ui.blastoise;
                break;

            case "Charmander":
                I1.sprite = ui.charmander;
                break;

            case "Charmeleon":
                I1.sprite = ui.charmeleon;
                break;

            case "Charizard":
                I1.sprite = ui.charizard;
                break;

            case "Caterpie":
                I1.sprite = ui.caterpie;
                break;

            case "Metapod":
                // The case text and the field name differ here, so renaming either side must keep
                // the two paired in every slot's switch.
                I1.sprite = ui.metapad;
                break;

            case "Pidgey":
                I1.sprite = ui.pidgey;
                break;

            case "Pidgeotto":
                I1.sprite = ui.pidgeotto;
                break;

            case "Pidgeot":
                I1.sprite = ui.pidgeot;
                break;

            case "Rattata":
                I1.sprite = ui.rattata;
                break;

            case "Raticate":
                I1.sprite = ui.raticate;
                break;

            case "Spearow":
                I1.sprite = ui.spearow;
                break;

            case "Fearow":
                I1.sprite = ui.fearow;
                break;

            case "Ekans":
                I1.sprite = ui.ekans;
                break;

            case "Arbok":
                I1.sprite = ui.arbok;
                break;

            case "Pikachu":
                I1.sprite = ui.pikachu;
                break;

            case "Nidoran":
                I1.sprite = ui.nidoran;
                break;

            case "Nidorina":
                I1.sprite = ui.nidorina;
                break;

            case "Nidoqueen":
                I1.sprite = ui.nidoqueen;
                break;

            case "Jigglypuff":
                I1.sprite = ui.jiggly;
                break;

            case "Zubat":
                I1.sprite = ui.zubat;
                break;

            case "Geodude":
                I1.sprite = ui.geodude;
                break;

            case "Graveler":
                I1.sprite = ui.graveler;
                break;

            case "Abra":
                I1.sprite = ui.abra;
                break;

            case "Paras":
                I1.sprite = ui.paras;
                break;

            case "Onix":
                I1.sprite = ui.onix;
                break;

            case "Mankey":
                I1.sprite = ui.mankey;
                break;

            case "Growlithe":
                I1.sprite = ui.growlithe;
                break;

        }

        // SLOT 2
        switch (p.Slot2) {
            // Same table as slot 1, applied to I2. An empty slot 2 matches no case, so I2 keeps
            // its previous sprite while LText2 and HText2 show "--".
            case "Bulbasaur":
                I2.sprite = ui.bulbasaur;
                break;

            case "Ivysaur":
                I2.sprite = ui.ivysaur;
                break;

            case "Venusaur":
                I2.sprite = ui.venusaur;
                break;

            case "Squirtle":
                I2.sprite = ui.squirtle;
                break;

            case "Wartortle":
                I2.sprite = ui.wartortle;
                break;

            case "Blastoise":
                I2.sprite = ui.blastoise;
                break;

            case "Charmander":
                I2.sprite = ui.charmander;
                break;

            case "Charmeleon":
                I2.sprite = ui.charmeleon;
                break;

            case "Charizard":
                I2.sprite = ui.charizard;
                break;

            case "Caterpie":
                I2.sprite = ui.caterpie;
                break;

            case "Metapod":
                I2.sprite = ui.metapad;
                break;

            case "Pidgey":
                I2.sprite = ui.pidgey;
                break;

            case "Pidgeotto":
                I2.sprite = ui.pidgeotto;
                break;

            case "Pidgeot":
                I2.sprite = ui.pidgeot;
                break;

            case "Rattata":
                I2.sprite = ui.rattata;
                break;

            case "Raticate":
                I2.sprite = ui.raticate;
                break;

            case "Spearow":
                I2.sprite = ui.spearow;
                break;

            case "Fearow":
                I2.sprite = ui.fearow;
                break;

            case "Ekans":
                I2.sprite = ui.ekans;
                break;

            case "Arbok":
                I2.sprite = ui.arbok;
                break;

            case "Pikachu":
                I2.sprite = ui.pikachu;
                break;

            case "Nidoran":
                I2.sprite = ui.nidoran;
                break;

            case "Nidorina":
                I2.sprite = ui.nidorina;
                break;

            case "Nidoqueen":
                I2.sprite = ui.nidoqueen;
                break;

            case "Jigglypuff":
                I2.sprite = ui.jiggly;
                break;

            case "Zubat":
                I2.sprite = ui.zubat;
                break;

            case "Geodude":
                I2.sprite = ui.geodude;
                break;

            case "Graveler":
                I2.sprite = ui.graveler;
                break;

            case "Abra":
                I2.sprite = ui.abra;
                break;

            case "Paras":
                I2.sprite = ui.paras;
                break;

            case "Onix":
                I2.sprite = ui.onix;
                break;

            case "Mankey":
                I2.sprite = ui.mankey;
                break;

            case "Growlithe":
                I2.sprite = ui.growlithe;
                break;
        }

        // SLOT 3
        switch (p.Slot3) {
            // Same table for slot 3 and I3. An unlisted name leaves the previous sprite in place.
            case "Bulbasaur":
                I3.sprite = ui.bulbasaur;
                break;

            case "Ivysaur":
                I3.sprite = ui.ivysaur;
                break;

            case "Venusaur":
                I3.sprite = ui.venusaur;
                break;

            case "Squirtle":
                I3.sprite = ui.squirtle;
                break;

            case "Wartortle":
                I3.sprite = ui.wartortle;
                break;

            case "Blastoise":
                I3.sprite = ui.blastoise;
                break;

            case "Charmander":
                I3.sprite = ui.charmander;
                break;

            case "Charmeleon":
                I3.sprite = ui.charmeleon;
                break;

            case "Charizard":
                I3.sprite = ui.charizard;
                break;

            case "Caterpie":
                I3.sprite = ui.caterpie;
                break;

            case "Metapod":
                I3.sprite = ui.metapad;
                break;

            case "Pidgey":
                I3.sprite = ui.pidgey;
                break;

            case "Pidgeotto":
                I3.sprite = ui.pidgeotto;
                break;

            case "Pidgeot":
                I3.sprite = ui.pidgeot;
                break;

            case "Rattata":
                I3.sprite = ui.rattata;
                break;

            case "Raticate":
                I3.sprite = ui.raticate;
                break;

            case "Spearow":
                I3.sprite = ui.spearow;
                break;

            case "Fearow":
                I3.sprite = ui.fearow;
                break;

            case "Ekans":
                I3.sprite = ui.ekans;
                break;

            case "Arbok":
                I3.sprite = ui.arbok;
                break;

            case "Pikachu":
                I3.sprite = ui.pikachu;
                break;

            case "Nidoran":
                I3.sprite = ui.nidoran;
                break;

            case "Nidorina":
                I3.sprite = ui.nidorina;
                break;

            case "Nidoqueen":
                I3.sprite = ui.nidoqueen;
                break;

            case "Jigglypuff":
                I3.sprite = ui.jiggly;
                break;

            case "Zubat":
                I3.sprite = ui.zubat;
                break;

            case "Geodude":
                I3.sprite = ui.geodude;
                break;

            case "Graveler":
                I3.sprite = ui.graveler;
                break;

            case "Abra":
                I3.sprite = ui.abra;
                break;

            case "Paras":
                I3.sprite = ui.paras;
                break;

            case "Onix":
                I3.sprite = ui.onix;
                break;

            case "Mankey":
                I3.sprite = ui.mankey;
                break;

            case "Growlithe":
                I3.sprite = ui.growlithe;
                break;
        }

        // SLOT 4
        switch (p.Slot4) {
            // Same table for slot 4 and I4. An unlisted name leaves the previous sprite in place.
            case "Bulbasaur":
                I4.sprite = ui.bulbasaur;
                break;

            case "Ivysaur":
                I4.sprite = ui.ivysaur;
                break;

            case "Venusaur":
                I4.sprite = ui.venusaur;
                break;

            case "Squirtle":
                I4.sprite = ui.squirtle;
                break;

            case "Wartortle":
                I4.sprite = ui.wartortle;
                break;

            case "Blastoise":
                I4.sprite = ui.blastoise;
                break;

            case "Charmander":
                I4.sprite = ui.charmander;
                break;

            case "Charmeleon":
                I4.sprite = ui.charmeleon;
                break;

            case "Charizard":
                I4.sprite = ui.charizard;
                break;

            case "Caterpie":
                I4.sprite = ui.caterpie;
                break;

            case "Metapod":
                I4.sprite = ui.metapad;
                break;

            case "Pidgey":
                I4.sprite = ui.pidgey;
                break;

            case "Pidgeotto":
                I4.sprite = ui.pidgeotto;
                break;

            case "Pidgeot":
                I4.sprite = ui.pidgeot;
                break;

            case "Rattata":
                I4.sprite = ui.rattata;
                break;

            case "Raticate":
                I4.sprite = ui.raticate;
                break;

            case "Spearow":
                I4.sprite = ui.spearow;
                break;

            case "Fearow":
                I4.sprite = ui.fearow;
                break;

            case "Ekans":
                I4.sprite = ui.ekans;
                break;

            case "Arbok":
                I4.sprite = ui.arbok;
                break;

            case "Pikachu":
                I4.sprite = ui.pikachu;
                break;

            case "Nidoran":
                I4.sprite = ui.nidoran;
                break;

            case "Nidorina":
                I4.sprite = ui.nidorina;
                break;

            case "Nidoqueen":
                I4.sprite = ui.nidoqueen;
                break;

            case "Jigglypuff":
                I4.sprite = ui.jiggly;
                break;

            case "Zubat":
                I4.sprite = ui.zubat;
                break;

            case "Geodude":
                I4.sprite = ui.geodude;
                break;

            case "Graveler":
                I4.sprite = ui.graveler;
                break;

            case "Abra":
                I4.sprite = ui.abra;
                break;

            case "Paras":
                I4.sprite = ui.paras;
                break;

            case "Onix":
                I4.sprite = ui.onix;
                break;

            case "Mankey":
                I4.sprite = ui.mankey;
                break;

            case "Growlithe":
                I4.sprite = ui.growlithe;
                break;
        }

        // SLOT 5
        switch (p.Slot5) {
            // Same table for slot 5 and I5. An unlisted name leaves the previous sprite in place.
            case "Bulbasaur":
                I5.sprite = ui.bulbasaur;
                break;

            case "Ivysaur":
                I5.sprite = ui.ivysaur;
                break;

            case "Venusaur":
                I5.sprite = ui.venusaur;
                break;

            case "Squirtle":
                I5.sprite = ui.squirtle;
                break;

            case "Wartortle":
                I5.sprite = ui.wartortle;
                break;

            case "Blastoise":
                I5.sprite = ui.blastoise;
                break;

            case "Charmander":
                I5.sprite = ui.charmander;
                break;

            case "Charmeleon":
                I5.sprite = ui.charmeleon;
                break;

            case "Charizard":
                I5.sprite = ui.charizard;
                break;

            case "Caterpie":
                I5.sprite = ui.caterpie;
                break;

            case "Metapod":
                I5.sprite = ui.metapad;
                break;

            case "Pidgey":
                I5.sprite = ui.pidgey;
                break;

            case "Pidgeotto":
                I5.sprite = ui.pidgeotto;
                break;

            case "Pidgeot":
                I5.sprite = ui.pidgeot;
                break;

            case "Rattata":
                I5.sprite = ui.rattata;
                break;

            case "Raticate":
                I5.sprite = ui.raticate;
                break;

            case "Spearow":
                I5.sprite = ui.spearow;
                break;

            case "Fearow":
                I5.sprite = ui.fearow;
                break;

            case "Ekans":
                I5.sprite = ui.ekans;
                break;

            case "Arbok":
                I5.sprite = ui.arbok;
                break;

            case "Pikachu":
                I5.sprite = ui.pikachu;
                break;

            case "Nidoran":
                I5.sprite = ui.nidoran;
                break;

            case "Nidorina":
                I5.sprite = ui.nidorina;
                break;

            case "Nidoqueen":
                I5.sprite = ui.nidoqueen;
                break;

            case "Jigglypuff":
                I5.sprite = ui.jiggly;
                break;

            case "Zubat":
                I5.sprite = ui.zubat;
                break;

            case "Geodude":
                I5.sprite = ui.geodude;
                break;

            case "Graveler":
                I5.sprite = ui.graveler;
                break;

            case "Abra":
                I5.sprite = ui.abra;
                break;

            case "Paras":
                I5.sprite = ui.paras;
                break;

            case "Onix":
                I5.sprite = ui.onix;
                break;

            case "Mankey":
                I5.sprite = ui.mankey;
                break;

            case "Growlithe":
                I5.sprite = ui.growlithe;
                break;
        }

        // SLOT 6
        switch (p.Slot6) {
            // Same table for slot 6 and I6. An unlisted name leaves the previous sprite in place.
            case "Bulbasaur":
                I6.sprite = ui.bulbasaur;
                break;

            case "Ivysaur":
                I6.sprite = ui.ivysaur;
                break;

            case "Venusaur":
                I6.sprite = ui.venusaur;
                break;

            case "Squirtle":
                I6.sprite = ui.squirtle;
                break;

            case "Wartortle":
                I6.sprite = ui.wartortle;
                break;

            case "Blastoise":
                I6.sprite = ui.blastoise;
                break;

            case "Charmander":
                I6.sprite = ui.charmander;
                break;

            case "Charmeleon":
                I6.sprite = ui.charmeleon;
                break;

            case "Charizard":
                I6.sprite = ui.charizard;
                break;

            case "Caterpie":
                I6.sprite = ui.caterpie;
                break;

            case "Metapod":
                I6.sprite = ui.metapad;
                break;

            case "Pidgey":
                I6.sprite = ui.pidgey;
                break;

            case "Pidgeotto":
                I6.sprite = ui.pidgeotto;
                break;

            case "Pidgeot":
                I6.sprite = ui.pidgeot;
                break;

            case "Rattata":
                I6.sprite = ui.rattata;
                break;

            case "Raticate":
                I6.sprite = ui.raticate;
                break;

            case "Spearow":
                I6.sprite = ui.spearow;
                break;

            case "Fearow":
                I6.sprite = ui.fearow;
                break;

            case "Ekans":
                I6.sprite = ui.ekans;
                break;

            case "Arbok":
                I6.sprite = ui.arbok;
                break;

            case "Pikachu":
                I6.sprite = ui.pikachu;
                break;

            case "Nidoran":
                I6.sprite = ui.nidoran;
                break;

            case "Nidorina":
                I6.sprite = ui.nidorina;
                break;

            case "Nidoqueen":
                I6.sprite = ui.nidoqueen;
                break;

            case "Jigglypuff":
                I6.sprite = ui.jiggly;
                break;

            case "Zubat":
                I6.sprite = ui.zubat;
                break;

            case "Geodude":
                I6.sprite = ui.geodude;
                break;

            case "Graveler":
                I6.sprite = ui.graveler;
                break;

            case "Abra":
                I6.sprite = ui.abra;
                break;

            case "Paras":
                I6.sprite = ui.paras;
                break;

            case "Onix":
                I6.sprite = ui.onix;
                break;

            case "Mankey":
                I6.sprite = ui.mankey;
                break;

            case "Growlithe":
                I6.sprite = ui.growlithe;
                break;
        }

        // ARROWS
        if(p.currentPokemon == p.Slot1) {
            // Slots are tested from 1 to 6, and the first one whose name equals currentPokemon
            // gets the only visible arrow. If two slots hold the same name, the earlier slot wins.
            // String == compares contents, and an empty currentPokemon equals the first slot
            // holding an empty string. A name that matches no slot changes no arrow.
            ui.Arrow1.SetActive(true);
            ui.Arrow2.SetActive(false);
            ui.Arrow3.SetActive(false);
            ui.Arrow4.SetActive(false);
            ui.Arrow5.SetActive(false);
            ui.Arrow6.SetActive(false);

        } else if (p.currentPokemon == p.Slot2) {
            // Each branch sets all six arrows, so exactly one is visible after any match, whatever
            // state came before.
            ui.Arrow1.SetActive(false);
            ui.Arrow2.SetActive(true);
            ui.Arrow3.SetActive(false);
            ui.Arrow4.SetActive(false);
            ui.Arrow5.SetActive(false);
            ui.Arrow6.SetActive(false);

        } else if (p.currentPokemon == p.Slot3) {
            ui.Arrow1.SetActive(false);
            ui.Arrow2.SetActive(false);
            ui.Arrow3.SetActive(true);
            ui.Arrow4.SetActive(false);
            ui.Arrow5.SetActive(false);
            ui.Arrow6.SetActive(false);

        } else if (p.currentPokemon == p.Slot4) {
            ui.Arrow1.SetActive(false);
            ui.Arrow2.SetActive(false);
            ui.Arrow3.SetActive(false);
            ui.Arrow4.SetActive(true);
            ui.Arrow5.SetActive(false);
            ui.Arrow6.SetActive(false);

        } else if (p.currentPokemon == p.Slot5) {
            ui.Arrow1.SetActive(false);
            ui.Arrow2.SetActive(false);
            ui.Arrow3.SetActive(false);
            ui.Arrow4.SetActive(false);
            ui.Arrow5.SetActive(true);
            ui.Arrow6.SetActive(false);

        } else if (p.currentPokemon == p.Slot6) {
            ui.Arrow1.SetActive(false);
            ui.Arrow2.SetActive(false);
            ui.Arrow3.SetActive(false);
            ui.Arrow4.SetActive(false);
            ui.Arrow5.SetActive(false);
            ui.Arrow6.SetActive(true);
        }
    }

    /// <summary>
    /// Takes a 1-based slot number and copies that slot's name into p.currentPokemon. It then
    /// replays the button's BigScale1 animation, saves the name under "CurrentPKM" and redraws
    /// through Check so the arrow moves. For example, slot 3 holding N sets and stores N, and Check
    /// shows only Arrow3 unless an earlier slot also holds N.
    /// </summary>
    public void ChangeCurrentPKM(int slot)
    {
        // A number outside 1–6 matches no case. currentPokemon keeps its old value but is still
        // saved, and Check still runs.
        switch (slot)
        {
            case 1:
                p.currentPokemon = p.Slot1;
                // GetComponentInParent searches the button's own object and then its parents for
                // an Animator. Layer -1 plays the first state named BigScale1, and 0f restarts it
                // from the beginning even while it is already playing.
                ui.oneButton.GetComponentInParent<Animator>().Play("BigScale1", -1, 0f);
            break;

            case 2:
                p.currentPokemon = p.Slot2;
                ui.twoButton.GetComponentInParent<Animator>().Play("BigScale1", -1, 0f);
                break;

            case 3:
                p.currentPokemon = p.Slot3;
                ui.threeButton.GetComponentInParent<Animator>().Play("BigScale1", -1, 0f);
                break;

            case 4:
                p.currentPokemon = p.Slot4;
                ui.fourButton.GetComponentInParent<Animator>().Play("BigScale1", -1, 0f);
                break;

            case 5:
                p.currentPokemon = p.Slot5;
                ui.fiveButton.GetComponentInParent<Animator>().Play("BigScale1", -1, 0f);
                break;

            case 6:
                p.currentPokemon = p.Slot6;
                ui.sixButton.GetComponentInParent<Animator>().Play("BigScale1", -1, 0f);
                break;

        }

        // Saved after the switch, so the stored value always equals currentPokemon, including when
        // the slot number was out of range.
        ZPlayerPrefs.SetString("CurrentPKM", p.currentPokemon);
        // Only Check runs here, so level text, sprites and arrows update, but the health labels
        // keep their last drawn values.
        Check();
    }

    /// <summary>
    /// For each slot, shows the saved current health over the maximum that PokemonStats.MaxHealth
    /// returns for the slot name and saved level. Slot 1 is always read. Slots 2–6 show a yellow
    /// "--" when their name is null or empty, and both saved reads are skipped for them.
    /// </summary>
    public void CheckHealth()
    {
        //SLOT 1
        var reader1_health = ZPlayerPrefs.GetFloat(p.Slot1 + "Health");
        // The maximum is recomputed from the saved level on every call instead of being stored, so
        // a level change shows up the next time this runs.
        var reader1_maxHealth = PokemonStats.MaxHealth(p.Slot1, ZPlayerPrefs.GetInt(p.Slot1 + "Level"));

        // Exact float comparison with -100. A stored -100 shows "0/" plus the maximum in red,
        // while a stored 12.5 shows "12.5/" plus the maximum in white. Any other value, negative
        // or not, is printed as it is stored.
        if(reader1_health == -100) {
            HText1.text = "0/" + reader1_maxHealth.ToString();
            HText1.color = Color.red;
        } else {
            // Float ToString uses the current culture, so a fractional health may print with a
            // comma as the decimal separator.
            HText1.text = reader1_health.ToString() + "/" + reader1_maxHealth.ToString();
            HText1.color = Color.white;
        }

        //SLOT 2
        if(String.IsNullOrEmpty(p.Slot2)) {
            // Yellow keeps empty slots distinct from the white and red states used for filled
            // slots.
            HText2.text = "--";
            HText2.color = Color.yellow;
        } else {
            // Same keys as slot 1, built from slot 2's name: name + "Health" for current health
            // and name + "Level" for the level passed to MaxHealth.
            var reader2_health = ZPlayerPrefs.GetFloat(p.Slot2 + "Health");
            var reader2_maxHealth = PokemonStats.MaxHealth(p.Slot2, ZPlayerPrefs.GetInt(p.Slot2 + "Level"));

            // Same -100 test and colours as slot 1.
            if (reader2_health == -100) {
                HText2.text = "0/" + reader2_maxHealth.ToString();
                HText2.color = Color.red;
            } else {
                HText2.text = reader2_health.ToString() + "/" + reader2_maxHealth.ToString();
                HText2.color = Color.white;
            }
        }

        //SLOT 3
        if (String.IsNullOrEmpty(p.Slot3)) {
            HText3.text = "--";
            HText3.color = Color.yellow;
        } else {
            // Same reads and -100 test as slot 1, keyed by slot 3's name.
            var reader3_health = ZPlayerPrefs.GetFloat(p.Slot3 + "Health");
            var reader3_maxHealth = PokemonStats.MaxHealth(p.Slot3, ZPlayerPrefs.GetInt(p.Slot3 + "Level"));

            if(reader3_health == -100) {
                HText3.text = "0/" + reader3_maxHealth.ToString();
                HText3.color = Color.red;
            } else {
                HText3.text = reader3_health.ToString() + "/" + reader3_maxHealth.ToString();
                HText3.color = Color.white;
            }
        }

        //SLOT 4
        if (String.IsNullOrEmpty(p.Slot4)) {
            HText4.text = "--";
            HText4.color = Color.yellow;
        } else {
            // Same reads and -100 test as slot 1, keyed by slot 4's name.
            var reader4_health = ZPlayerPrefs.GetFloat(p.Slot4 + "Health");
            var reader4_maxHealth = PokemonStats.MaxHealth(p.Slot4, ZPlayerPrefs.GetInt(p.Slot4 + "Level"));

            if(reader4_health == -100) {
                HText4.text = "0/" + reader4_maxHealth.ToString();
                HText4.color = Color.red;
            } else {
                HText4.text = reader4_health.ToString() + "/" + reader4_maxHealth.ToString();
                HText4.color = Color.white;
            }
        }

        //SLOT 5
        if (String.IsNullOrEmpty(p.Slot5)) {
            HText5.text = "--";
            HText5.color = Color.yellow;
        } else {
            // Same reads and -100 test as slot 1, keyed by slot 5's name.
            var reader5_health = ZPlayerPrefs.GetFloat(p.Slot5 + "Health");
            var reader5_maxHealth = PokemonStats.MaxHealth(p.Slot5, ZPlayerPrefs.GetInt(p.Slot5 + "Level"));

            if(reader5_health == -100) {
                HText5.text = "0/" + reader5_maxHealth.ToString();
                HText5.color = Color.red;
            } else {
                HText5.text = reader5_health.ToString() + "/" + reader5_maxHealth.ToString();
                HText5.color = Color.white;
            }
        }

        //SLOT 6
        if (String.IsNullOrEmpty(p.Slot6)) {
            HText6.text = "--";
            HText6.color = Color.yellow;
        } else {
            // Same reads and -100 test as slot 1, keyed by slot 6's name.
            var reader6_health = ZPlayerPrefs.GetFloat(p.Slot6 + "Health");
            var reader6_maxHealth = PokemonStats.MaxHealth(p.Slot6, ZPlayerPrefs.GetInt(p.Slot6 + "Level"));

            if(reader6_health == -100) {
                HText6.text = "0/" + reader6_maxHealth.ToString();
                HText6.color = Color.red;
            } else {
                HText6.text = reader6_health.ToString() + "/" + reader6_maxHealth.ToString();
                HText6.color = Color.white;
            }
        }
    }
}
