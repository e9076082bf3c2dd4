/*
 * Runs a timed, scripted sequence when a Player-tagged collider enters this object's trigger. It
 * turns off the Player_Story's FP component, shows guide text and switches the nurse Animator
 * between Talk and Idle. Once a second it calls Checker for each of the six slots in turn. Checker
 * reads that slot's SlotN string on the Player_Story and gives the slot's MeshRenderer the
 * ImageHolder material for that name. After the sixth slot the sequence calls p.RestoreAll, turns
 * FP back on, resets UJ and runs PanelSync's Check and CheckHealth. Last, it hides the text and
 * sets all six renderers back to im._mat.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CenterTrigger : MonoBehaviour {
    /// <summary>
    /// Found in Awake as the first Player_Story in the scene. The coroutine reads its Slot1 to
    /// Slot6 strings and toggles its FP and UJ members.
    /// </summary>
    private Player_Story p;
    /// <summary>
    /// UIHolder whose GuiderText the sequence shows, fills and hides.
    /// </summary>
    private UIHolder ui;
    private ImageHolder im;
    private Manager M;
    /// <summary>
    /// PanelSync whose Check and CheckHealth run once, after RestoreAll.
    /// </summary>
    private PanelSync ps;
    /// <summary>
    /// Language index, read once in Awake. 0 or 1 picks the English greeting and 2 picks the
    /// Spanish one. Any other value leaves GuiderText with whatever text it already had.
    /// </summary>
    private int l;

    /// <summary>
    /// Six renderers, one per slot, set in the Inspector; sN pairs with p.SlotN and Checker(N). An
    /// unassigned one throws when its material is written, and the final reset in T always writes
    /// all six.
    /// </summary>
    public MeshRenderer s1, s2, s3, s4, s5, s6;

    /// <summary>
    /// Driven through two bool parameters, Talk and Idle. The coroutine always sets them together
    /// as an opposite pair.
    /// </summary>
    public Animator nurseAnim;
   

    /// <summary>
    /// Awake runs before any trigger callback, so these references are in place when T starts.
    /// FindObjectOfType returns the first active match in the scene, or null if there is none, and
    /// then the first use of that reference in T throws.
    /// </summary>
    void Awake(){
        p = FindObjectOfType<Player_Story>();
        ui = FindObjectOfType<UIHolder>();

        // Unlike the others, ImageHolder is looked up on this same GameObject, so that component
        // must sit next to this script. Every material that Checker and the final reset use comes
        // from it.
        im = GetComponent<ImageHolder>();
        M = FindObjectOfType<Manager>();
        ps = FindObjectOfType<PanelSync>();
        // PlayerPrefs.GetInt returns 0 when the Language key was never saved, so a fresh install
        // takes the English branch. The value is read only here, so a language change later in the
        // scene does not reach this object.
        l=PlayerPrefs.GetInt("Language");
    }
    /// <summary>
    /// Called for every collider that enters the trigger; only Player-tagged ones start the
    /// sequence.
    /// </summary>
    void OnTriggerEnter(Collider col){
        // No check is made for a run already in progress. Entering again within T's roughly 10.5
        // seconds starts a second sequence that overlaps the first, on the same renderers and
        // text.
        if(col.tag == "Player"){
            StartCoroutine(T());
        }
    }

    /// <summary>
    /// Timeline from entry: greeting and Talk at 0 s, Idle at 1 s, Checker(1) at 2 s, then one slot
    /// per second up to Checker(6) at 7 s. RestoreAll and the closing line come at 8 s, Idle at 9
    /// s, and the text hides and materials reset at 10.5 s. Each yield hands control back to Unity,
    /// so each slot change is drawn before the next.
    /// </summary>
    private IEnumerator T(){
        // Player input through FP stays off from here until the re-enable after RestoreAll.
        p.FP.enabled = false;
        ui.GuiderText.gameObject.SetActive(true);
        // These are two separate ifs, not else-if. With l at 0 or 1, only this branch writes text.
        if(l==1 || l==0){
            ui.GuiderText.text = "Hello! Hold on just a second!";
        }
        // Spanish greeting, used when l is 2. Values of 3 and up, or below 0, match neither
        // branch.
        if(l==2){
             ui.GuiderText.text = "¡Hola! ¡Cabo en sólo un segundo!";

        }
       
        // Talk stays on for one second while the greeting shows, then Idle takes over below.
        nurseAnim.SetBool("Talk",true);
        nurseAnim.SetBool("Idle",false);

        // WaitForSeconds uses scaled time, so a Time.timeScale of 0 stalls the whole sequence and
        // a smaller value stretches it.
        yield return new WaitForSeconds(1f);

        nurseAnim.SetBool("Talk",false);
        nurseAnim.SetBool("Idle",true);

        yield return new WaitForSeconds(1f);

        // Slots are shown one per second, in order 1 to 6. Checker changes a renderer only when
        // the slot's name matches a case, so an empty or unknown slot keeps its current material.
        Checker(1);

        yield return new WaitForSeconds(1f);

        Checker(2);
        yield return new WaitForSeconds(1f);

        Checker(3);
        yield return new WaitForSeconds(1f);

        Checker(4);
        yield return new WaitForSeconds(1f);

        Checker(5);
        yield return new WaitForSeconds(1f);

        Checker(6);
        // This wait keeps slot 6 on screen for one second before RestoreAll runs.
        yield return new WaitForSeconds(1f);

      
        // Runs only after all six slots have been shown. Whatever it changes on p is done before
        // FP is turned back on and before PanelSync's checks run.
        p.RestoreAll();

        // Talk goes on again for the closing line while control returns to the player.
        nurseAnim.SetBool("Talk",true);
        nurseAnim.SetBool("Idle",false);

        // The player regains control here, 2.5 seconds before the text hides. UJ.ResetJoystick is
        // called right after.
        p.FP.enabled = true;
        p.UJ.ResetJoystick();

        // Check and then CheckHealth each run once per sequence, after every change RestoreAll
        // made.
        ps.Check();
        ps.CheckHealth();

        // Unlike the greeting, this line is written without checking l, so it is the same for
        // every language value.
        ui.GuiderText.text = "Here you go, they're all set!";

        yield return new WaitForSeconds(1f);

        nurseAnim.SetBool("Talk",false);
        nurseAnim.SetBool("Idle",true);

        // The closing line stays visible for 2.5 seconds in all: one second of Talk, then 1.5 of
        // Idle.
        yield return new WaitForSeconds(1.5f);

        ui.GuiderText.gameObject.SetActive(false);

        // All six renderers go back to im._mat whatever their slot held. Each slot's material
        // therefore shows only from its Checker call until here: 8.5 seconds for slot 1 (2 s to
        // 10.5 s), down to 3.5 seconds for slot 6 (7 s to 10.5 s).
        s1.material = im._mat;
        s2.material = im._mat;
        s3.material = im._mat;
        s4.material = im._mat;
        s5.material = im._mat;
        s6.material = im._mat;
    }

    /// <summary>
    /// Maps one slot number to its renderer and slot string: s from 1 to 6 pairs s1..s6 with
    /// p.Slot1..Slot6. Only the block whose number equals s runs, and any other s does nothing.
    /// Inside a block the string must match a case exactly, case included. Each case picks the
    /// ImageHolder field for that name; for example, p.Slot3 equal to Abra sets s3.material to
    /// im.abra.
    /// </summary>
    private void Checker(int s){
        // A C# switch on a null string matches no case and does not throw. So a null or empty
        // slot, or a name that is not listed, leaves s1 unchanged.
        if(s == 1){
            switch(p.Slot1){
            case "Bulbasaur":
                s1.material = im.bulbasaur;
                break;

            case "Ivysaur":
                s1.material = im.ivysaur;
                break;

            case "Venusaur":
                s1.material = im.venusaur;
                break;

            case "Squirtle":
                s1.material = im.squirtle;
                break;

            case "Wartortle":
                s1.material = im.wartortle;
                break;

            case "Blastoise":
                s1.material = im.blastoise;
                break;

            case "Charmander":
                s1.material = im.charmander;
                break;

            case "Charmeleon":
                s1.material = im.charmeleon;
                break;

            case "Charizard":
                s1.material = im.charizard;
                break;

            case "Caterpie":
                s1.material = im.caterpie;
                break;

            // The Metapod case reads the field metapad, and every slot block uses that same field
            // for this name.
            case "Metapod":
                s1.material = im.metapad;
                break;

            case "Pidgey":
                s1.material = im.pidgey;
                break;

            case "Pidgeotto":
                s1.material = im.pidgeotto;
                break;

            case "Pidgeot":
                s1.material = im.pidgeot;
                break;

            case "Rattata":
                s1.material = im.rattata;
                break;

            case "Raticate":
                s1.material = im.raticate;
                break;

            case "Spearow":
                s1.material = im.spearow;
                break;

            case "Fearow":
                s1.material = im.fearow;
                break;

            case "Ekans":
                s1.material = im.ekans;
                break;

            case "Arbok":
                s1.material = im.arbok;
                break;

            case "Pikachu":
                s1.material = im.pikachu;
                break;

            case "Nidoran":
                s1.material = im.nidoran;
                break;

            case "Nidorina":
                s1.material = im.nidorina;
                break;

            case "Nidoqueen":
                s1.material = im.nidoqueen;
                break;

            // Jigglypuff maps to the field jiggly in every slot block.
            case "Jigglypuff":
                s1.material = im.jiggly;
                break;

            case "Zubat":
                s1.material = im.zubat;
                break;

            case "Geodude":
                s1.material = im.geodude;
                break;

            case "Graveler":
                s1.material = im.graveler;
                break;

            case "Abra":
                s1.material = im.abra;
                break;

            case "Paras":
                s1.material = im.paras;
                break;

            case "Onix":
                s1.material = im.onix;
                break;

            case "Meowth":
                s1.material = im.meowth;
                break;

            case "Mankey":
                s1.material = im.mankey;
                break;

            case "Growlithe":
                s1.material = im.growlithe;
                break;
            }
        
        }
        // Slot 2 repeats slot 1's case list, reading p.Slot2 and writing s2. A name added to only
        // some blocks leaves the other slots on their old material.
        if(s == 2){
            switch(p.Slot2){
            case "Bulbasaur":
                s2.material = im.bulbasaur;
                break;

            case "Ivysaur":
                s2.material = im.ivysaur;
                break;

            case "Venusaur":
                s2.material = im.venusaur;
                break;

            case "Squirtle":
                s2.material = im.squirtle;
                break;

            case "Wartortle":
                s2.material = im.wartortle;
                break;

            case "Blastoise":
                s2.material = im.blastoise;
                break;

            case "Charmander":
                s2.material = im.charmander;
                break;

            case "Charmeleon":
                s2.material = im.charmeleon;
                break;

            case "Charizard":
                s2.material = im.charizard;
                break;

            case "Caterpie":
                s2.material = im.caterpie;
                break;

            case "Metapod":
                s2.material = im.metapad;
                break;

            case "Pidgey":
                s2.material = im.pidgey;
                break;

            case "Pidgeotto":
                s2.material = im.pidgeotto;
                break;

            case "Pidgeot":
                s2.material = im.pidgeot;
                break;

            case "Rattata":
                s2.material = im.rattata;
                break;

            case "Raticate":
                s2.material = im.raticate;
                break;

            case "Spearow":
                s2.material = im.spearow;
                break;

            case "Fearow":
                s2.material = im.fearow;
                break;

            case "Ekans":
                s2.material = im.ekans;
                break;

            case "Arbok":
                s2.material = im.arbok;
                break;

            case "Pikachu":
                s2.material = im.pikachu;
                break;

            case "Nidoran":
                s2.material = im.nidoran;
                break;

            case "Nidorina":
                s2.material = im.nidorina;
                break;

            case "Nidoqueen":
                s2.material = im.nidoqueen;
                break;

            case "Jigglypuff":
                s2.material = im.jiggly;
                break;

            case "Zubat":
                s2.material = im.zubat;
                break;

            case "Geodude":
                s2.material = im.geodude;
                break;

            case "Graveler":
                s2.material = im.graveler;
                break;

            case "Abra":
                s2.material = im.abra;
                break;

            case "Paras":
                s2.material = im.paras;
                break;

            case "Onix":
                s2.material = im.onix;
                break;

            case "Meowth":
                s2.material = im.meowth;
                break;

            case "Mankey":
                s2.material = im.mankey;
                break;

            case "Growlithe":
                s2.material = im.growlithe;
                break;


            }
        }
        // Slot 3 block: the same mapping, reading p.Slot3 and writing s3.
        if(s == 3){
            switch(p.Slot3){
            case "Bulbasaur":
                s3.material = im.bulbasaur;
                break;

            case "Ivysaur":
                s3.material = im.ivysaur;
                break;

            case "Venusaur":
                s3.material = im.venusaur;
                break;

            case "Squirtle":
                s3.material = im.squirtle;
                break;

            case "Wartortle":
                s3.material = im.wartortle;
                break;

            case "Blastoise":
                s3.material = im.blastoise;
                break;

            case "Charmander":
                s3.material = im.charmander;
                break;

            case "Charmeleon":
                s3.material = im.charmeleon;
                break;

            case "Charizard":
                s3.material = im.charizard;
                break;

            case "Caterpie":
                s3.material = im.caterpie;
                break;

            case "Metapod":
                s3.material = im.metapad;
                break;

            case "Pidgey":
                s3.material = im.pidgey;
                break;

            case "Pidgeotto":
                s3.material = im.pidgeotto;
                break;

            case "Pidgeot":
                s3.material = im.pidgeot;
                break;

            case "Rattata":
                s3.material = im.rattata;
                break;

            case "Raticate":
                s3.material = im.raticate;
                break;

            case "Spearow":
                s3.material = im.spearow;
                break;

            case "Fearow":
                s3.material = im.fearow;
                break;

            case "Ekans":
                s3.material = im.ekans;
                break;

            case "Arbok":
                s3.material = im.arbok;
                break;

            case "Pikachu":
                s3.material = im.pikachu;
                break;

            case "Nidoran":
                s3.material = im.nidoran;
                break;

            case "Nidorina":
                s3.material = im.nidorina;
                break;

            case "Nidoqueen":
                s3.material = im.nidoqueen;
                break;

            case "Jigglypuff":
                s3.material = im.jiggly;
                break;

            case "Zubat":
                s3.material = im.zubat;
                break;

            case "Geodude":
                s3.material = im.geodude;
                break;

            case "Graveler":
                s3.material = im.graveler;
                break;

            case "Abra":
                s3.material = im.abra;
                break;

            case "Paras":
                s3.material = im.paras;
                break;

            case "Onix":
                s3.material = im.onix;
                break;

            case "Meowth":
                s3.material = im.meowth;
                break;

            case "Mankey":
                s3.material = im.mankey;
                break;

            case "Growlithe":
                s3.material = im.growlithe;
                break;
            }
        }
        // Slot 4 block: p.Slot4 decides s4's material.
        if(s == 4){
            switch(p.Slot4){
            case "Bulbasaur":
                s4.material = im.bulbasaur;
                break;

            case "Ivysaur":
                s4.material = im.ivysaur;
                break;

            case "Venusaur":
                s4.material = im.venusaur;
                break;

            case "Squirtle":
                s4.material = im.squirtle;
                break;

            case "Wartortle":
                s4.material = im.wartortle;
                break;

            case "Blastoise":
                s4.material = im.blastoise;
                break;

            case "Charmander":
                s4.material = im.charmander;
                break;

            case "Charmeleon":
                s4.material = im.charmeleon;
                break;

            case "Charizard":
                s4.material = im.charizard;
                break;

            case "Caterpie":
                s4.material = im.caterpie;
                break;

            case "Metapod":
                s4.material = im.metapad;
                break;

            case "Pidgey":
                s4.material = im.pidgey;
                break;

            case "Pidgeotto":
                s4.material = im.pidgeotto;
                break;

            case "Pidgeot":
                s4.material = im.pidgeot;
                break;

            case "Rattata":
                s4.material = im.rattata;
                break;

            case "Raticate":
                s4.material = im.raticate;
                break;

            case "Spearow":
                s4.material = im.spearow;
                break;

            case "Fearow":
                s4.material = im.fearow;
                break;

            case "Ekans":
                s4.material = im.ekans;
                break;

            case "Arbok":
                s4.material = im.arbok;
                break;

            case "Pikachu":
                s4.material = im.pikachu;
                break;

            case "Nidoran":
                s4.material = im.nidoran;
                break;

            case "Nidorina":
                s4.material = im.nidorina;
                break;

            case "Nidoqueen":
                s4.material = im.nidoqueen;
                break;

            case "Jigglypuff":
                s4.material = im.jiggly;
                break;

            case "Zubat":
                s4.material = im.zubat;
                break;

            case "Geodude":
                s4.material = im.geodude;
                break;

            case "Graveler":
                s4.material = im.graveler;
                break;

            case "Abra":
                s4.material = im.abra;
                break;

            case "Paras":
                s4.material = im.paras;
                break;

            case "Onix":
                s4.material = im.onix;
                break;

            case "Meowth":
                s4.material = im.meowth;
                break;

            case "Mankey":
                s4.material = im.mankey;
                break;

            case "Growlithe":
                s4.material = im.growlithe;
                break;
            }
        }
        // Slot 5 block: p.Slot5 decides s5's material.
        if(s == 5){
            switch(p.Slot5){
            case "Bulbasaur":
                s5.material = im.bulbasaur;
                break;

            case "Ivysaur":
                s5.material = im.ivysaur;
                break;

            case "Venusaur":
                s5.material = im.venusaur;
                break;

            case "Squirtle":
                s5.material = im.squirtle;
                break;

            case "Wartortle":
                s5.material = im.wartortle;
                break;

            case "Blastoise":
                s5.material = im.blastoise;
                break;

            case "Charmander":
                s5.material = im.charmander;
                break;

            case "Charmeleon":
                s5.material = im.charmeleon;
                break;

            case "Charizard":
                s5.material = im.charizard;
                break;

            case "Caterpie":
                s5.material = im.caterpie;
                break;

            case "Metapod":
                s5.material = im.metapad;
                break;

            case "Pidgey":
                s5.material = im.pidgey;
                break;

            case "Pidgeotto":
                s5.material = im.pidgeotto;
                break;

            case "Pidgeot":
                s5.material = im.pidgeot;
                break;

            case "Rattata":
                s5.material = im.rattata;
                break;

            case "Raticate":
                s5.material = im.raticate;
                break;

            case "Spearow":
                s5.material = im.spearow;
                break;

            case "Fearow":
                s5.material = im.fearow;
                break;

            case "Ekans":
                s5.material = im.ekans;
                break;

            case "Arbok":
                s5.material = im.arbok;
                break;

            case "Pikachu":
                s5.material = im.pikachu;
                break;

            case "Nidoran":
                s5.material = im.nidoran;
                break;

            case "Nidorina":
                s5.material = im.nidorina;
                break;

            case "Nidoqueen":
                s5.material = im.nidoqueen;
                break;

            case "Jigglypuff":
                s5.material = im.jiggly;
                break;

            case "Zubat":
                s5.material = im.zubat;
                break;

            case "Geodude":
                s5.material = im.geodude;
                break;

            case "Graveler":
                s5.material = im.graveler;
                break;

            case "Abra":
                s5.material = im.abra;
                break;

            case "Paras":
                s5.material = im.paras;
                break;

            case "Onix":
                s5.material = im.onix;
                break;

            case "Meowth":
                s5.material = im.meowth;
                break;

            case "Mankey":
                s5.material = im.mankey;
                break;

            case "Growlithe":
                s5.material = im.growlithe;
                break;
            }
        }
        // Slot 6 block, the last one T calls, one second before RestoreAll.
        if(s == 6){
            switch(p.Slot6){
            case "Bulbasaur":
                s6.material = im.bulbasaur;
                break;

            case "Ivysaur":
                s6.material = im.ivysaur;
                break;

            case "Venusaur":
                s6.material = im.venusaur;
                break;

            case "Squirtle":
                s6.material = im.squirtle;
                break;

            case "Wartortle":
                s6.material = im.wartortle;
                break;

            case "Blastoise":
                s6.material = im.blastoise;
                break;

            case "Charmander":
                s6.material = im.charmander;
                break;

            case "Charmeleon":
                s6.material = im.charmeleon;
                break;

            case "Charizard":
                s6.material = im.charizard;
                break;

            case "Caterpie":
                s6.material = im.caterpie;
                break;

            case "Metapod":
                s6.material = im.metapad;
                break;

            case "Pidgey":
                s6.material = im.pidgey;
                break;

            case "Pidgeotto":
                s6.material = im.pidgeotto;
                break;

            case "Pidgeot":
                s6.material = im.pidgeot;
                break;

            case "Rattata":
                s6.material = im.rattata;
                break;

            case "Raticate":
                s6.material = im.raticate;
                break;

            case "Spearow":
                s6.material = im.spearow;
                break;

            case "Fearow":
                s6.material = im.fearow;
                break;

            case "Ekans":
                s6.material = im.ekans;
                break;

            case "Arbok":
                s6.material = im.arbok;
                break;

            case "Pikachu":
                s6.material = im.pikachu;
                break;

            case "Nidoran":
                s6.material = im.nidoran;
                break;

            case "Nidorina":
                s6.material = im.nidorina;
                break;

            case "Nidoqueen":
                s6.material = im.nidoqueen;
                break;

            case "Jigglypuff":
                s6.material = im.jiggly;
                break;

            case "Zubat":
                s6.material = im.zubat;
                break;

            case "Geodude":
                s6.material = im.geodude;
                break;

            case "Graveler":
                s6.material = im.graveler;
                break;

            case "Abra":
                s6.material = im.abra;
                break;

            case "Paras":
                s6.material = im.paras;
                break;

            case "Onix":
                s6.material = im.onix;
                break;

            case "Meowth":
                s6.material = im.meowth;
                break;

            case "Mankey":
                s6.material = im.mankey;
                break;

            case "Growlithe":
                s6.material = im.growlithe;
                break;
            }
        }
    }
    
}
