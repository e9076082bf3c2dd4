/*
 * Runs the player side of story mode. Awake loads the six party slots and a spawn position from
 * stored prefs, and Start then saves the position every few seconds for the current outdoor scene.
 * Battle and TrainerBattle hide the exploration view and switch on models in the PokemonHolder.
 * They push each chosen creature's types and health components into E and ML. Species-name strings
 * are the shared key throughout: they pick cases in the switch tables, build keys such as
 * name+"Health" and name+"Level", and index Rate. TrainerDefeat, Ran and a successful ThrowBall
 * end in ReturnFromBattle, while Lost loads the menu scene instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SIS;
using SimpleJSON;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Expects a FirstPersonController on the same GameObject. Awake takes the first Executer,
/// UIHolder, MoveList_Story, Manager, Audio_Story and CanvasHolder found in the scene, and Biomes
/// is looked up again at each battle start. All of these must be present in every scene that uses
/// this component.
/// </summary>
public class Player_Story : MonoBehaviour {

    /// <summary>
    /// Filled in Awake. This class copies trainer roster strings into it, hands it the active enemy
    /// models and starts its enemy-attack coroutine. Every battle path therefore needs it in the
    /// scene.
    /// </summary>
    MoveList_Story ML;
    /// <summary>
    /// Update starts a wild battle as soon as this is zero or below while canEncounter is true. No
    /// code in this class changes it; it is only read.
    /// </summary>
    public float encounterTime = 7;
    Manager M;
    /// <summary>
    /// Receives the types, animation references and CurrentHealth of the creatures chosen by the
    /// Check methods. Its died flag is cleared whenever SwitchPokemon brings a creature in.
    /// </summary>
    Executer E;
    /// <summary>
    /// Supplies the fade image blk used by every transition, the exploration screen regScreen, the
    /// currency texts and the badge sprites and slots.
    /// </summary>
    UIHolder ui;
    RaycastHit hit;
    Audio_Story aS;
    /// <summary>
    /// Transform of the scene object named by the stored LastCenter key. RosterStatus copies its
    /// position into the saved player position, and it stays null when no name is stored.
    /// </summary>
    Transform t;
    /// <summary>
    /// Source of the store panel and inventory, which both battle coroutines close before the fight
    /// view appears.
    /// </summary>
    CanvasHolder C;
    /// <summary>
    /// Reset in ReturnFromBattle so that no drag held when the battle started carries over into
    /// walking.
    /// </summary>
    public UltimateJoystick UJ;

    /// <summary>
    /// Holder of every player and enemy model. CheckPokemon stores the holder it was given here,
    /// and SwitchPokemon passes this field back in, so a CheckPokemon call must come before any
    /// switch.
    /// </summary>
    [HideInInspector]
    public PokemonHolder PH;

    /// <summary>
    /// Refreshed through Check and CheckHealth at the end of ReturnFromBattle, after the
    /// exploration view is visible again.
    /// </summary>
    public PanelSync ps;

    /// <summary>
    /// Trainer of the current or last trainer fight, set by TrainerBattle. TrainerDefeat and
    /// UpdateEnemyPanel read it without a null check, so both rely on TrainerBattle having run
    /// first.
    /// </summary>
    [HideInInspector] public Trainer T;

    /// <summary>
    /// Gate for random encounters. Update clears it before starting a battle so only one Battle
    /// coroutine starts, and ReturnFromBattle sets it again.
    /// </summary>
    [HideInInspector] public bool canEncounter;
    /// <summary>
    /// Set by Battle, and cleared by Start and TrainerBattle. ReturnFromBattle leaves it as it is.
    /// </summary>
    [HideInInspector] public bool wildPokemonBattle;
    /// <summary>
    /// Set only by TrainerBattle and cleared by Start and TrainerDefeat. Ran and Lost leave it
    /// unchanged.
    /// </summary>
    [HideInInspector] public bool trainerBattle;

    public GameObject BattlePanel;
    /// <summary>
    /// Exploration camera object, hidden for every battle and shown again in ReturnFromBattle.
    /// TrainerDefeat also resets its local rotation.
    /// </summary>
    public GameObject cam;

    /// <summary>
    /// Model of the creature now fighting, assigned by ChangeCurrentPokemon. SwitchPokemon hides it
    /// before activating the next one, and it is null until the first successful CheckPokemon.
    /// </summary>
    [HideInInspector]
    public GameObject currentPokemonGO;

    /// <summary>
    /// Pokemon component of the active model, set together with currentPokemonGO. Its curXP and
    /// maxXP fill the XP bar.
    /// </summary>
    public Pokemon currentPokemonClass;

    /// <summary>
    /// Battle panel whose Run button, pokemon panel, text fields and six enemy-slot images are
    /// driven from here.
    /// </summary>
    public BattlePanel_Story bp;

    /// <summary>
    /// Movement controller on this GameObject. It is disabled while a battle is set up and
    /// re-enabled in ReturnFromBattle so the player cannot walk during a fight.
    /// </summary>
    [HideInInspector]
    public FirstPersonController FP;

    public float RepelTime;

    /// <summary>
    /// Counts calls to Ran, including those after a capture. It is not persisted, so it starts at
    /// zero each time the component loads, and every tenth call shows an interstitial and resets
    /// it.
    /// </summary>
    int ad;

    /// <summary>
    /// Name of the last-center object read in RosterStatus. Outside it comes from "LastCenter", and
    /// in other scenes from "LastCenter" plus the stored scene number.
    /// </summary>
    string q;

    /// <summary>
    /// The six party slots mirror the ZPlayerPrefs keys "Slot1" to "Slot6". An empty string marks a
    /// free slot. Slot1 is treated as filled: CheckPokemon falls back to it and RestoreAll writes
    /// it without a check.
    /// </summary>
    public string Slot1;
    public string Slot2;
    public string Slot3;
    public string Slot4;
    public string Slot5;
    public string Slot6;

    /// <summary>
    /// Species name of the creature now in battle. When it is null or empty, CheckPokemon takes
    /// Slot1.
    /// </summary>
    public string currentPokemon;
    /// <summary>
    /// Read only by CheckWildEnemyPokemon. A name with no case there activates no enemy model and
    /// leaves the previous enemy types in E.
    /// </summary>
    public string currentWildPokemon;

    /// <summary>
    /// Both battle coroutines pass this field, not their own parameter, to SpawnBiomeStory.
    /// Whatever sets the biome must update this field before an encounter fires.
    /// </summary>
    public BiomeType currentBiome;

    /// <summary>
    /// Unity stores enum fields as their integer value, so inserting a member anywhere but the end
    /// shifts what inspector-assigned values of currentBiome mean.
    /// </summary>
    public enum BiomeType
    {
        Grass,
        Ground,
        Rocky,
        Cave,
        Water,
        Mansion,
        BrockGym,
        MistyGym,
        Mountain
    }

    /// <summary>
    /// Runs before Start. The slot names must be loaded first because RosterStatus builds its
    /// health keys from them and then places the player.
    /// </summary>
    private void Awake()
    {
        Slot1 = ZPlayerPrefs.GetString("Slot1");
        Slot2 = ZPlayerPrefs.GetString("Slot2");
        Slot3 = ZPlayerPrefs.GetString("Slot3");
        Slot4 = ZPlayerPrefs.GetString("Slot4");
        Slot5 = ZPlayerPrefs.GetString("Slot5");
        Slot6 = ZPlayerPrefs.GetString("Slot6");

        // Each lookup takes the first active instance in the scene. If one is missing, the field
        // stays null and later battle code throws on it.
        E = FindObjectOfType<Executer>();
        ui = FindObjectOfType<UIHolder>();
        ML = FindObjectOfType<MoveList_Story>();
        M = FindObjectOfType<Manager>();
        aS = FindObjectOfType<Audio_Story>();
        C= FindObjectOfType<CanvasHolder>();
        // Looked up on this same GameObject, not scene-wide, so the controller must share the
        // object with this component.
        FP = GetComponent<FirstPersonController>();

        canEncounter = true;

        // Must stay after the slot reads above. With empty slot strings it would read the bare
        // "Health" key for every slot.
        RosterStatus();
    }

    /// <summary>
    /// Clears both battle flags and starts the periodic save matching the scene name. Scenes other
    /// than Outside and Outside2 to Outside5 start no save at all.
    /// </summary>
    private void Start()
    {

         wildPokemonBattle = false;
        trainerBattle = false;

        // The scene name picks which SavePosition variant runs, and so which set of prefs keys
        // RosterStatus will later read back.
        string s = Loader.SceneName();
        if(s == "Outside")
        {
            // InvokeRepeating finds the method by its string name, first after 3 seconds and then
            // every 3 seconds. Renaming SavePosition without changing this string stops the saves
            // silently.
            InvokeRepeating("SavePosition", 3f, 3f);
        }
        else if(s == "Outside2")
        {
            InvokeRepeating("SavePosition2", 3f, 3f);
        }
        else if (s == "Outside3")
        {
            InvokeRepeating("SavePosition3", 3f, 3f);
        }
        else if (s == "Outside4")
        {
            InvokeRepeating("SavePosition4", 3f, 3f);
        }
        else if (s == "Outside5")
        {
            InvokeRepeating("SavePosition5", 3f, 3f);
        }


    }
    /// <summary>
    /// Writes the unsuffixed PlayerX, PlayerY and PlayerZ keys, which RosterStatus reads back when
    /// the scene is Outside.
    /// </summary>
    void SavePosition()
    {

        float f = transform.position.x;
        float l = transform.position.y;
        float r = transform.position.z;

        PlayerPrefs.SetFloat("PlayerX", f);
        PlayerPrefs.SetFloat("PlayerY", l);
        PlayerPrefs.SetFloat("PlayerZ", r);

    }

    /// <summary>
    /// Writes keys ending in 2. RosterStatus in non-Outside scenes reads "PlayerX" plus the stored
    /// "Scene" integer, so these values are restored only when that integer is 2.
    /// </summary>
    void SavePosition2()
    {

        float f = transform.position.x;
        float l = transform.position.y;
        float r = transform.position.z;

        PlayerPrefs.SetFloat("PlayerX2", f);
        PlayerPrefs.SetFloat("PlayerY2", l);
        PlayerPrefs.SetFloat("PlayerZ2", r);

    }
    /// <summary>
    /// Same pattern with suffix 3, read back only when the stored "Scene" integer is 3.
    /// </summary>
    void SavePosition3()
    {

        float f = transform.position.x;
        float l = transform.position.y;
        float r = transform.position.z;

        PlayerPrefs.SetFloat("PlayerX3", f);
        PlayerPrefs.SetFloat("PlayerY3", l);
        PlayerPrefs.SetFloat("PlayerZ3", r);

    }
    /// <summary>
    /// Same pattern with suffix 4, read back only when the stored "Scene" integer is 4.
    /// </summary>
    void SavePosition4()
    {

        float f = transform.position.x;
        float l = transform.position.y;
        float r = transform.position.z;

        PlayerPrefs.SetFloat("PlayerX4", f);
        PlayerPrefs.SetFloat("PlayerY4", l);
        PlayerPrefs.SetFloat("PlayerZ4", r);

    }
    /// <summary>
    /// Same pattern with suffix 5, read back only when the stored "Scene" integer is 5.
    /// </summary>
    void SavePosition5()
    {

        float f = transform.position.x;
        float l = transform.position.y;
        float r = transform.position.z;

        PlayerPrefs.SetFloat("PlayerX5", f);
        PlayerPrefs.SetFloat("PlayerY5", l);
        PlayerPrefs.SetFloat("PlayerZ5", r);

    }

    /// <summary>
    /// Stores a species name in slot 1 to 6, overwriting whatever was there, and updates both the
    /// prefs entry and the matching field so reads later in the session agree. Any other slot
    /// number changes nothing.
    /// </summary>
    public void RecievePokemon(int slot, string name)
    {
        if (slot == 1)
        {
            ZPlayerPrefs.SetString("Slot1", name);
            Slot1 = name;
        }

        if (slot == 2)
        {
            ZPlayerPrefs.SetString("Slot2", name);
            Slot2 = name;
        }
        if (slot == 3)
        {
            ZPlayerPrefs.SetString("Slot3", name);
            Slot3 = name;
        }
        if (slot == 4)
        {
            ZPlayerPrefs.SetString("Slot4", name);
            Slot4 = name;
        }
        if (slot == 5)
        {
            ZPlayerPrefs.SetString("Slot5", name);
            Slot5 = name;
        }
        if (slot == 6)
        {
            ZPlayerPrefs.SetString("Slot6", name);
            Slot6 = name;
        }

    }
  
     /// <summary>
     /// Fades to black, starts the wild-battle music, waits two seconds, then swaps the exploration
     /// view for the battle view. It builds the player's creature before the wild one and shows the
     /// battle panel a second later with Run enabled.
     /// </summary>
     public IEnumerator Battle(BiomeType bType)
    {

        // CrossFadeAlpha tweens the image's canvas alpha to 1 over one second, separately from its
        // color. With the last argument false the tween follows Time.timeScale.
        ui.blk.CrossFadeAlpha(1, 1, false);
        M.BackGroundAudio.clip = aS.WildBattle;
        M.BackGroundAudio.Play();



        // The two one-second waits give two seconds in all. The fade-out ends after the first, so
        // the screen stays black for the second.
        yield return new WaitForSeconds(1f);
        yield return new WaitForSeconds(1f);

      // The view swap below happens in the same frame the fade back starts, so the screen is still
      // black when cameras and panels change.
      ui.blk.CrossFadeAlpha(0, 1, false);
        // Lerp with t of 1 returns exactly white, so this sets the tint to white. The alpha fade
        // started above keeps running because it works on the canvas alpha.
        ui.blk.color = Color.Lerp(Color.black, Color.white, 1f);

        if (wildPokemonBattle == false)
        {
            wildPokemonBattle = true;
        }

        // A store panel left open would stay on top of the battle, so it is closed first.
        if(C.StorePanel.activeInHierarchy)
        {
            C.StorePanel.SetActive(false);
        }

        cam.SetActive(false);
        ui.regScreen.SetActive(false);
        M.LJoystick.SetActive(false);
        C.Invetory.SetActive(false);

        FP.enabled = false;

        // The holder must be active before CheckPokemon. ChangeCurrentPokemon finds the HealthBar
        // with GetComponentInChildren, which skips inactive objects, and would get null under an
        // inactive holder.
        M.PH.gameObject.SetActive(true);

        // The biome is spawned for currentBiome. ReturnFromBattle removes it through the static
        // Biomes.Delete.
        FindObjectOfType<Biomes>().SpawnBiomeStory(currentBiome);

        // The player's side is set up first, so ML.MoveChecker runs before the enemy's
        // ML.EnemyMoveChecker.
        CheckPokemon(M.PH);

        CheckWildEnemyPokemon(M.PH);

        yield return new WaitForSeconds(1f);

        bp.gameObject.SetActive(true);
        // Wild fights leave Run usable. TrainerBattle turns it off.
        bp.RunButton.interactable = true;

    }
    /// <summary>
    /// Uses the same fade and view swap as Battle, but keeps the current music. It also records the
    /// trainer in T, copies the trainer's six roster names into ML, and picks the enemy from
    /// ML.CurrentEnemyPokemon. It ends with Run disabled and the enemy-slot icons refreshed.
    /// </summary>
    public IEnumerator TrainerBattle(Trainer t)
    {
        ui.blk.CrossFadeAlpha(1, 1, false);
        
        yield return new WaitForSeconds(1f);
        yield return new WaitForSeconds(1f);

        ui.blk.CrossFadeAlpha(0, 1, false);
        ui.blk.color = Color.Lerp(Color.black, Color.white, 1f);

        // Clears the wild flag left by an earlier wild battle, so only trainerBattle is set for
        // this fight.
        if(wildPokemonBattle == true)
        {
            wildPokemonBattle = false;
        }

        if (C.StorePanel.activeInHierarchy)
        {
            C.StorePanel.SetActive(false);
        }

        cam.SetActive(false);
        ui.regScreen.SetActive(false);
        M.LJoystick.SetActive(false);
        C.Invetory.SetActive(false);

        FP.enabled = false;

        // T must be set here, before UpdateEnemyPanel at the end, which reads its SlotNDead flags.
        T = t;

        trainerBattle = true;

        // The roster names are copied as plain strings. TrainerDefeat later sets all six back to
        // empty, and UpdateEnemyPanel shows empty names as free slots.
        ML.TrainerSlot1 = t.EnemySlot1;
        ML.TrainerSlot2 = t.EnemySlot2;
        ML.TrainerSlot3 = t.EnemySlot3;
        ML.TrainerSlot4 = t.EnemySlot4;
        ML.TrainerSlot5 = t.EnemySlot5;
        ML.TrainerSlot6 = t.EnemySlot6;


        M.PH.gameObject.SetActive(true);

        FindObjectOfType<Biomes>().SpawnBiomeStory(currentBiome);

        CheckPokemon(M.PH);
        // The enemy model comes from ML.CurrentEnemyPokemon, not from the roster strings copied
        // above. That name has to be set before this call.
        CheckEnemyPokemon(M.PH, t);

        bp.guiderText.gameObject.SetActive(false);

        // CheckEnemyPokemon has already activated the panel. After this wait it is activated
        // again, and Run is made non-interactable.
        yield return new WaitForSeconds(1);

        bp.gameObject.SetActive(true);
        bp.RunButton.interactable = false;

        UpdateEnemyPanel();
    }


    /// <summary>
    /// Resolves the active species, defaulting to Slot1, and reads its stored health. A stored
    /// health of -100 hands control to E.Check and returns. Otherwise it activates the model, sets
    /// the animation and both types on E, calls ChangeCurrentPokemon and finally ML.MoveChecker.
    /// </summary>
    public void CheckPokemon(PokemonHolder ph)
    {

        

        if (string.IsNullOrEmpty(currentPokemon))
        {
            currentPokemon = Slot1;
            
        }

        // This is an exact float comparison, so only a stored value of exactly -100 takes this
        // branch; a value such as -99.5 goes on to the switch. The early return skips
        // ML.MoveChecker and leaves currentPokemonGO pointing at the previous model.
        if(ZPlayerPrefs.GetFloat(currentPokemon +"Health")== -100)
        {
            // PH is stored before returning so that a later SwitchPokemon, which passes PH back
            // in, still has a holder.
            PH = ph;
            E.Check();

            return;
        }
        switch (currentPokemon)
        {
            // Every case follows the same steps: activate the model, set E.currentAnimation, call
            // ChangeCurrentPokemon with the same name, then set both types, using None when there
            // is only one. A species added to the party also needs a case in CheckWildEnemyPokemon
            // or CheckEnemyPokemon to appear as an enemy, and an entry in Rate to be catchable.
            case "Charmander":
                ph.charmander.SetActive(true);
                E.currentAnimation = ph.charmander_a;
               
                // Passing the literal name rather than currentPokemon keeps the stored name equal
                // to the case label that matched.
                ChangeCurrentPokemon("Charmander", ph.charmander);


                E.MyType = Executer.PokemonType.Fire;
                E.MyType2 = Executer.PokemonType.None;
                break;
            case "Charmeleon":
                ph.charmeleon.SetActive(true);
                E.currentAnimation = ph.charmeleon_a;

                ChangeCurrentPokemon("Charmeleon", ph.charmeleon);


                E.MyType = Executer.PokemonType.Fire;
                E.MyType2 = Executer.PokemonType.None;
                break;
            case "Charizard":
                ph.charizard.SetActive(true);
                E.currentAnimation = ph.charizard_a;

                ChangeCurrentPokemon("Charizard", ph.charizard);

                E.MyType = Executer.PokemonType.Fire;
                E.MyType2 = Executer.PokemonType.Flying;
                break;
            case "Bulbasaur":
                ph.bulbasaur.SetActive(true);
                E.currentAnimation = ph.bulbasaur_a;

                ChangeCurrentPokemon("Bulbasaur", ph.bulbasaur);


                E.MyType = Executer.PokemonType.Grass;
                E.MyType2 = Executer.PokemonType.Poison;
                break;
            case "Ivysaur":
                ph.ivysaur.SetActive(true);
                E.currentAnimation = ph.ivysaur_a;

                ChangeCurrentPokemon("Ivysaur", ph.ivysaur);


                E.MyType = Executer.PokemonType.Grass;
                E.MyType2 = Executer.PokemonType.Poison;
                break;
            case "Venusaur":
                ph.venusar.SetActive(true);
                E.currentAnimation = ph.venusar_a;

                ChangeCurrentPokemon("Venusaur", ph.venusar);


                E.MyType = Executer.PokemonType.Grass;
                E.MyType2 = Executer.PokemonType.Poison;
                break;
            case "Squirtle":
                ph.squirtle.SetActive(true);
                E.currentAnimation = ph.squirtle_a;

                ChangeCurrentPokemon("Squirtle", ph.squirtle);



                E.MyType = Executer.PokemonType.Water;
                E.MyType2 = Executer.PokemonType.None;
                break;
            case "Wartortle":
                ph.wartortle.SetActive(true);
                E.currentAnimation = ph.wartortle_a;

                ChangeCurrentPokemon("Wartortle", ph.wartortle);


                E.MyType = Executer.PokemonType.Water;
                E.MyType2 = Executer.PokemonType.None;
                break;
            case "Blastoise":
                ph.blastoise.SetActive(true);
                E.currentAnimation = ph.blastoise_a;

                ChangeCurrentPokemon("Blastoise", ph.blastoise);


                E.MyType = Executer.PokemonType.Water;
                E.MyType2 = Executer.PokemonType.None;
                break;
            case "Caterpie":
                ph.caterpie.SetActive(true);

                // Species without an animation field get null here, so E does not keep the
                // previous creature's animation reference.
                E.currentAnimation = null;

                ChangeCurrentPokemon("Caterpie", ph.caterpie);


                E.MyType = Executer.PokemonType.Bug;
                E.MyType2 = Executer.PokemonType.None;
                break;
            case "Metapod":
                ph.metapod.SetActive(true);

                E.currentAnimation = null;

                ChangeCurrentPokemon("Metapod", ph.metapod);


                E.MyType = Executer.PokemonType.Bug;
                E.MyType2 = Executer.PokemonType.None;
                break;
            case "Butterfree":
                ph.butterfree.SetActive(true);

                E.currentAnimation = null;

                ChangeCurrentPokemon("Butterfree", ph.butterfree);


                E.MyType = Executer.PokemonType.Bug;
                E.MyType2 = Executer.PokemonType.Flying;
                break;
            case "Beedrill":
                ph.beedrill.SetActive(true);
                E.currentAnimation = ph.beedrill_a;

                ChangeCurrentPokemon("Beedrill", ph.beedrill);


                E.MyType = Executer.PokemonType.Bug;
                E.MyType2 = Executer.PokemonType.Poison;
                break;
            case "Pidgey":
                ph.pidgey.SetActive(true);
                E.currentAnimation = ph.pidgey_a;

                ChangeCurrentPokemon("Pidgey", ph.pidgey);


                E.MyType = Executer.PokemonType.Flying;
                E.MyType2 = Executer.PokemonType.Normal;
                break;
            case "Pidgeotto":
                ph.pidgeotto.SetActive(true);
                E.currentAnimation = ph.pidgeotto_a;

                ChangeCurrentPokemon("Pidgeotto", ph.pidgeotto);


                E.MyType = Executer.PokemonType.Flying;
                E.MyType2 = Executer.PokemonType.Normal;
                break;
            case "Pidgeot":
                ph.pidgeot.SetActive(true);
                E.currentAnimation = ph.pidgeot_a;

                ChangeCurrentPokemon("Pidgeot", ph.pidgeot);


                E.MyType = Executer.PokemonType.Flying;
                E.MyType2 = Executer.PokemonType.Normal;
                break;
            case "Rattata":
                ph.rattata.SetActive(true);
                E.currentAnimation = null;

                ChangeCurrentPokemon("Rattata", ph.rattata);


                E.MyType = Executer.PokemonType.Normal;
                E.MyType2 = Executer.PokemonType.None;
                break;
            case "Raticate":
                ph.raticate.SetActive(true);
                E.currentAnimation = null;

                ChangeCurrentPokemon("Raticate", ph.raticate);


                E.MyType = Executer.PokemonType.Normal;
                E.MyType2 = Executer.PokemonType.None;
                break;
            case "Spearow":
                ph.spearow.SetActive(true);
                E.currentAnimation = null;

                ChangeCurrentPokemon("Spearow", ph.spearow);


                E.MyType = Executer.PokemonType.Flying;
                E.MyType2 = Executer.PokemonType.Normal;
                break;
            case "Fearow":
                ph.fearow.SetActive(true);
                E.currentAnimation = null;

                ChangeCurrentPokemon("Fearow", ph.fearow);


                E.MyType = Executer.PokemonType.Flying;
                E.MyType2 = Executer.PokemonType.Normal;
                break;
            case "Ekans":
                ph.ekans.SetActive(true);
                E.currentAnimation = null;

                ChangeCurrentPokemon("Ekans", ph.ekans);


                E.MyType = Executer.PokemonType.Poison;
                E.MyType2 = Executer.PokemonType.None;
                break;
            case "Arbok":
                ph.arbok.SetActive(true);
                E.currentAnimation = null;

                ChangeCurrentPokemon("Arbok", ph.arbok);


                E.MyType = Executer.PokemonType.Poison;
                E.MyType2 = Executer.PokemonType.None;
                break;
            case "Pikachu":
                ph.pikachu.SetActive(true);
                E.currentAnimation = ph.pikachu_a;

                ChangeCurrentPokemon("Pikachu", ph.pikachu);


                E.MyType = Executer.PokemonType.Electric;
                E.MyType2 = Executer.PokemonType.None;
                break;
            case "Nidoran":
                ph.nidoran.SetActive(true);
                E.currentAnimation = null;

                ChangeCurrentPokemon("Nidoran", ph.nidoran);


                E.MyType = Executer.PokemonType.Poison;
                E.MyType2 = Executer.PokemonType.None;
                break;
            case "Nidorina":
                ph.nidorina.SetActive(true);
                E.currentAnimation = ph.nidorina_a;

                ChangeCurrentPokemon("Nidorina", ph.nidorina);


                E.MyType = Executer.PokemonType.Poison;
                E.MyType2 = Executer.PokemonType.None;
                break;
            case "Nidoqueen":
                ph.nidoqueen.SetActive(true);
                E.currentAnimation = ph.nidoqueen_a;

                ChangeCurrentPokemon("Nidoqueen", ph.nidoqueen);


                E.MyType = Executer.PokemonType.Poison;
                E.MyType2 = Executer.PokemonType.Ground;
                break;
            case "Jigglypuff":
                ph.jigglypuff.SetActive(true);
                E.currentAnimation = null;

                ChangeCurrentPokemon("Jigglypuff", ph.jigglypuff);


                E.MyType = Executer.PokemonType.Normal;
                E.MyType2 = Executer.PokemonType.None;
                break;
            case "Zubat":
                ph.zubat.SetActive(true);
                E.currentAnimation = null;

                ChangeCurrentPokemon("Zubat", ph.zubat);


                E.MyType = Executer.PokemonType.Poison;
                E.MyType2 = Executer.PokemonType.Flying;
                break;
            case "Paras":
                ph.paras.SetActive(true);
                E.currentAnimation = null;

                ChangeCurrentPokemon("Paras", ph.paras);


                E.MyType = Executer.PokemonType.Bug;
                E.MyType2 = Executer.PokemonType.Grass;
                break;
            case "Abra":
                ph.abra.SetActive(true);
                E.currentAnimation = null;

                ChangeCurrentPokemon("Abra", ph.abra);


                // Physic is the Executer.PokemonType member used throughout these tables, so it
                // must be spelled exactly this way when adding species.
                E.MyType = Executer.PokemonType.Physic;
                E.MyType2 = Executer.PokemonType.None;
                break;
            case "Machop":
                ph.machop.SetActive(true);
                E.currentAnimation = ph.machop_a;

                ChangeCurrentPokemon("Machop", ph.machop);


                E.MyType = Executer.PokemonType.Fighting;
                E.MyType2 = Executer.PokemonType.None;
                break;
            case "Bellsprout":
                ph.bellsprout.SetActive(true);
                E.currentAnimation = ph.bellsprout_a;

                ChangeCurrentPokemon("Bellsprout", ph.bellsprout);


                E.MyType = Executer.PokemonType.Grass;
                E.MyType2 = Executer.PokemonType.Poison;
                break;
            case "Gastly":
                ph.gastly.SetActive(true);
                E.currentAnimation = null;

                ChangeCurrentPokemon("Gastly", ph.gastly);


                E.MyType = Executer.PokemonType.Ghost;
                E.MyType2 = Executer.PokemonType.Poison;
                break;
            case "Onix":
                ph.onix.SetActive(true);
                E.currentAnimation = ph.onix_a;

                ChangeCurrentPokemon("Onix", ph.onix);


                E.MyType = Executer.PokemonType.Rock;
                E.MyType2 = Executer.PokemonType.Ground;
                break;
            case "Cubone":
                ph.cubone.SetActive(true);
                E.currentAnimation = null;

                ChangeCurrentPokemon("Cubone", ph.cubone);


                E.MyType = Executer.PokemonType.Ground;
                E.MyType2 = Executer.PokemonType.None;
                break;
            case "Geodude":
                ph.geodude.SetActive(true);
                E.currentAnimation = ph.geodude_a;

                ChangeCurrentPokemon("Geodude", ph.geodude);


                E.MyType = Executer.PokemonType.Rock;
                E.MyType2 = Executer.PokemonType.Ground;
                break;
            case "Graveler":
                ph.graveler.SetActive(true);
                E.currentAnimation = ph.graveler_a;

                ChangeCurrentPokemon("Graveler", ph.graveler);


                E.MyType = Executer.PokemonType.Rock;
                E.MyType2 = Executer.PokemonType.Ground;
                break;
            case "Mankey":
                ph.mankey.SetActive(true);
                E.currentAnimation = ph.mankey_a;

                ChangeCurrentPokemon("Mankey", ph.mankey);


                E.MyType = Executer.PokemonType.Fighting;
                E.MyType2 = Executer.PokemonType.None;
                break;
            case "Growlithe":
                ph.growlithe.SetActive(true);
                E.currentAnimation = null;

                ChangeCurrentPokemon("Growlithe", ph.growlithe);


                E.MyType = Executer.PokemonType.Fire;
                E.MyType2 = Executer.PokemonType.None;
                break;
            case "Meowth":
                ph.meowth.SetActive(true);
                E.currentAnimation = ph.meowth_a;

                ChangeCurrentPokemon("Meowth", ph.meowth);


                E.MyType = Executer.PokemonType.Normal;
                E.MyType2 = Executer.PokemonType.None;
                break;
            case "Oddish":
                ph.oddish.SetActive(true);
                E.currentAnimation = ph.oddish_a;

                ChangeCurrentPokemon("Oddish", ph.oddish);


                E.MyType = Executer.PokemonType.Grass;
                E.MyType2 = Executer.PokemonType.Poison;
                break;
            case "Grimer":
                ph.grimer.SetActive(true);
                E.currentAnimation = null;

                ChangeCurrentPokemon("Grimer", ph.grimer);


                E.MyType = Executer.PokemonType.Poison;
                E.MyType2 = Executer.PokemonType.None;
                break;
            case "Voltorb":
                ph.voltorb.SetActive(true);
                E.currentAnimation = null;

                ChangeCurrentPokemon("Voltorb", ph.voltorb);


                E.MyType = Executer.PokemonType.Electric;
                E.MyType2 = Executer.PokemonType.None;
                break;
            case "Exeggcute":
                ph.exeggcute.SetActive(true);
                E.currentAnimation = null;

                ChangeCurrentPokemon("Exeggcute", ph.exeggcute);


                E.MyType = Executer.PokemonType.Grass;
                E.MyType2 = Executer.PokemonType.Physic;
                break;
            case "Poliwag":
                ph.poliwag.SetActive(true);
                E.currentAnimation = null;

                ChangeCurrentPokemon("Poliwag", ph.poliwag);


                E.MyType = Executer.PokemonType.Water;
                E.MyType2 = Executer.PokemonType.None;
                break;
            // An unknown name activates no model and leaves currentPokemonGO and E's types from
            // the previous creature. Execution still reaches ML.MoveChecker below.
            default:
                print("Pokemon was not added under CheckPokemon()!!");
                break;
        }
        // Runs after ChangeCurrentPokemon has replaced the model, so the move check sees the new
        // creature.
        ML.MoveChecker();

        // PH is assigned after the switch in this path, so on the first call the holder used by
        // the cases above is the parameter, not this field.
        PH = ph;
    }
    /// <summary>
    /// Picks the wild enemy by currentWildPokemon. For a known name it activates the matching e_
    /// model, sets E's enemy animation and types, and passes the name and model to ML. It covers
    /// fewer species than CheckEnemyPokemon; for example there is no Ivysaur, Weedle or Slowpoke
    /// case here.
    /// </summary>
    public void CheckWildEnemyPokemon(PokemonHolder ph)
    {
        switch (currentWildPokemon)
           {
               case "Charmander":
                   ph.e_charmander.SetActive(true);
                   E.currentEnemyAnimation = ph.e_charmander_a;


                   // ML receives the species name and its model. ReturnFromBattle later hides the
                   // enemy through ML.CurrentEnemyPokemonGO.
                   ML.ChangeCurrentE_Pokemon("Charmander", ph.e_charmander);


                   E.EnemyType = Executer.PokemonType.Fire;
                   E.EnemyType2 = Executer.PokemonType.None;
                   break;
       
               case "Bulbasaur":
                   ph.e_bulbasaur.SetActive(true);
                   E.currentEnemyAnimation = ph.e_bulbasaur_a;

                   ML.ChangeCurrentE_Pokemon("Bulbasaur", ph.e_bulbasaur);


                   E.EnemyType = Executer.PokemonType.Grass;
                   E.EnemyType2 = Executer.PokemonType.Poison;
                   break;              
               case "Caterpie":
                   ph.e_caterpie.SetActive(true);
                   E.currentEnemyAnimation = null;

                   ML.ChangeCurrentE_Pokemon("Caterpie", ph.e_caterpie);


                   E.EnemyType = Executer.PokemonType.Bug;
                   E.EnemyType2 = Executer.PokemonType.None;
                   break;
               case "Metapod":
                   ph.e_metapod.SetActive(true);
                   E.currentEnemyAnimation = null;


                   ML.ChangeCurrentE_Pokemon("Metapod", ph.e_metapod);


                   E.EnemyType = Executer.PokemonType.Bug;
                   E.EnemyType2 = Executer.PokemonType.None;
                   break;
               case "Butterfree":
                   ph.e_butterfree.SetActive(true);
                   E.currentEnemyAnimation = null;


                   ML.ChangeCurrentE_Pokemon("Butterfree", ph.e_butterfree);


                   E.EnemyType = Executer.PokemonType.Bug;
                   E.EnemyType2 = Executer.PokemonType.Flying;
                   break;
               
               case "Pidgey":
                   ph.e_pidgey.SetActive(true);
                   E.currentEnemyAnimation = ph.e_pidgey_a;


                   ML.ChangeCurrentE_Pokemon("Pidgey", ph.e_pidgey);


                   E.EnemyType = Executer.PokemonType.Flying;
                   E.EnemyType2 = Executer.PokemonType.Normal;
                   break;
               case "Pidgeotto":
                   ph.e_pidgeotto.SetActive(true);
                   E.currentEnemyAnimation = ph.e_pidgeotto_a;

                   ML.ChangeCurrentE_Pokemon("Pidgeotto", ph.e_pidgeotto);


                   E.EnemyType = Executer.PokemonType.Flying;
                   E.EnemyType2 = Executer.PokemonType.Normal;
                   break;
               case "Pidgeot":
                   ph.e_pidgeot.SetActive(true);
                   E.currentEnemyAnimation = ph.e_pidgeot_a;

                   ML.ChangeCurrentE_Pokemon("Pidgeot", ph.e_pidgeot);


                   E.EnemyType = Executer.PokemonType.Flying;
                   E.EnemyType2 = Executer.PokemonType.Normal;
                   break;
               case "Rattata":
                   ph.e_rattata.SetActive(true);
                   E.currentEnemyAnimation = null;


                   ML.ChangeCurrentE_Pokemon("Rattata", ph.e_rattata);


                   E.EnemyType = Executer.PokemonType.Normal;
                   E.EnemyType2 = Executer.PokemonType.None;
                   break;
               case "Raticate":
                   ph.e_raticate.SetActive(true);
                   E.currentEnemyAnimation = null;

                   ML.ChangeCurrentE_Pokemon("Raticate", ph.e_raticate);


                   E.EnemyType = Executer.PokemonType.Normal;
                   E.EnemyType2 = Executer.PokemonType.None;
                   break;
               case "Spearow":
                   ph.e_spearow.SetActive(true);
                   E.currentEnemyAnimation = null;

                   ML.ChangeCurrentE_Pokemon("Spearow", ph.e_spearow);


                   E.EnemyType = Executer.PokemonType.Flying;
                   E.EnemyType2 = Executer.PokemonType.Normal;
                   break;
               case "Fearow":
                   ph.e_fearow.SetActive(true);
                   E.currentEnemyAnimation = null;


                   ML.ChangeCurrentE_Pokemon("Fearow", ph.e_fearow);


                   E.EnemyType = Executer.PokemonType.Flying;
                   E.EnemyType2 = Executer.PokemonType.Normal;
                   break;
               case "Ekans":
                   ph.e_ekans.SetActive(true);
                   E.currentEnemyAnimation = null;


                   ML.ChangeCurrentE_Pokemon("Ekans", ph.e_ekans);


                   E.EnemyType = Executer.PokemonType.Poison;
                   E.EnemyType2 = Executer.PokemonType.None;
                   break;
               case "Arbok":
                   ph.e_arbok.SetActive(true);
                   E.currentEnemyAnimation = null;


                   ML.ChangeCurrentE_Pokemon("Arbok", ph.e_arbok);


                   E.EnemyType = Executer.PokemonType.Poison;
                   E.EnemyType2 = Executer.PokemonType.None;
                   break;
               case "Pikachu":
                   ph.e_pikachu.SetActive(true);
                   E.currentEnemyAnimation = ph.e_pikachu_a;


                   ML.ChangeCurrentE_Pokemon("Pikachu", ph.e_pikachu);


                   E.EnemyType = Executer.PokemonType.Electric;
                   E.EnemyType2 = Executer.PokemonType.None;
                   break;
               case "Nidoran":
                   ph.e_nidoran.SetActive(true);
                   E.currentEnemyAnimation = null;


                   ML.ChangeCurrentE_Pokemon("Nidoran", ph.e_nidoran);


                   E.EnemyType = Executer.PokemonType.Poison;
                   E.EnemyType2 = Executer.PokemonType.None;
                   break;
               case "Nidorina":
                   ph.e_nidorina.SetActive(true);
                   E.currentEnemyAnimation = ph.e_nidorina_a;


                   ML.ChangeCurrentE_Pokemon("Nidorina", ph.e_nidorina);


                   E.EnemyType = Executer.PokemonType.Poison;
                   E.EnemyType2 = Executer.PokemonType.None;
                   break;
               case "Nidoqueen":
                   ph.e_nidoqueen.SetActive(true);
                   E.currentEnemyAnimation = ph.e_nidoqueen_a;


                   ML.ChangeCurrentE_Pokemon("Nidoqueen", ph.e_nidoqueen);


                   E.EnemyType = Executer.PokemonType.Poison;
                   E.EnemyType2 = Executer.PokemonType.Ground;
                   break;
               case "Jigglypuff":
                   ph.e_jigglypuff.SetActive(true);
                   E.currentEnemyAnimation = null;


                   ML.ChangeCurrentE_Pokemon("Jigglypuff", ph.e_jigglypuff);


                   E.EnemyType = Executer.PokemonType.Normal;
                   E.EnemyType2 = Executer.PokemonType.None;
                   break;
               case "Zubat":
                   ph.e_zubat.SetActive(true);
                   E.currentEnemyAnimation = null;


                   ML.ChangeCurrentE_Pokemon("Zubat", ph.e_zubat);


                   E.EnemyType = Executer.PokemonType.Poison;
                   E.EnemyType2 = Executer.PokemonType.Flying;
                   break;
               case "Oddish":
                   ph.e_oddish.SetActive(true);
                   E.currentEnemyAnimation = null;

                   ML.ChangeCurrentE_Pokemon("Oddish", ph.e_oddish);


                   E.EnemyType = Executer.PokemonType.Grass;
                   E.EnemyType2 = Executer.PokemonType.Poison;
                   break;
               case "Paras":
                   ph.e_paras.SetActive(true);
                   E.currentEnemyAnimation = null;


                   ML.ChangeCurrentE_Pokemon("Paras", ph.e_paras);


                   E.EnemyType = Executer.PokemonType.Bug;
                   E.EnemyType2 = Executer.PokemonType.Grass;
                   break;
               case "Abra":
                   ph.e_abra.SetActive(true);
                   E.currentEnemyAnimation = null;


                   ML.ChangeCurrentE_Pokemon("Abra", ph.e_abra);


                   E.EnemyType = Executer.PokemonType.Physic;
                   E.EnemyType2 = Executer.PokemonType.None;
                   break;               
               case "Machop":
                   ph.e_machop.SetActive(true);
                   E.currentEnemyAnimation = null;


                   ML.ChangeCurrentE_Pokemon("Machop", ph.e_machop);


                   E.EnemyType = Executer.PokemonType.Fighting;
                   E.EnemyType2 = Executer.PokemonType.None;
                   break;
               case "Grimer":
                   ph.e_grimer.SetActive(true);
                   E.currentEnemyAnimation = null;


                   ML.ChangeCurrentE_Pokemon("Grimer", ph.e_grimer);


                   E.EnemyType = Executer.PokemonType.Poison;
                   E.EnemyType2 = Executer.PokemonType.None;
                   break;
               case "Gastly":
                   ph.e_gastly.SetActive(true);
                   E.currentEnemyAnimation = null;


                   ML.ChangeCurrentE_Pokemon("Gastly", ph.e_gastly);


                   E.EnemyType = Executer.PokemonType.Ghost;
                   E.EnemyType2 = Executer.PokemonType.Poison;
                   break;
               case "Onix":
                   ph.e_onix.SetActive(true);
                   E.currentEnemyAnimation = ph.e_onix_a;


                   ML.ChangeCurrentE_Pokemon("Onix", ph.e_onix);


                   E.EnemyType = Executer.PokemonType.Rock;
                   E.EnemyType2 = Executer.PokemonType.Ground;
                   break;
               case "Voltorb":
                   ph.e_voltorb.SetActive(true);
                   E.currentEnemyAnimation = null;


                   ML.ChangeCurrentE_Pokemon("Voltorb", ph.e_voltorb);


                   E.EnemyType = Executer.PokemonType.Electric;
                   E.EnemyType2 = Executer.PokemonType.None;
                   break;
               case "Exeggcute":
                   ph.e_exeggcute.SetActive(true);
                   E.currentEnemyAnimation = null;


                   ML.ChangeCurrentE_Pokemon("Exeggcute", ph.e_exeggcute);


                   E.EnemyType = Executer.PokemonType.Grass;
                   E.EnemyType2 = Executer.PokemonType.Physic;
                   break;
               case "Cubone":
                   ph.e_cubone.SetActive(true);
                   E.currentEnemyAnimation = null;


                   ML.ChangeCurrentE_Pokemon("Cubone", ph.e_cubone);


                   E.EnemyType = Executer.PokemonType.Rock;
                   E.EnemyType2 = Executer.PokemonType.Ground;
                   break;
               case "Geodude":
                   ph.e_geodude.SetActive(true);
                   E.currentEnemyAnimation = ph.e_geodude_a;


                   ML.ChangeCurrentE_Pokemon("Geodude", ph.e_geodude);


                   E.EnemyType = Executer.PokemonType.Rock;
                   E.EnemyType2 = Executer.PokemonType.Ground;
                   break;
               case "Graveler":
                   ph.e_graveler.SetActive(true);
                   E.currentEnemyAnimation = ph.e_graveler_a;


                   ML.ChangeCurrentE_Pokemon("Graveler", ph.e_graveler);


                   E.EnemyType = Executer.PokemonType.Rock;
                   E.EnemyType2 = Executer.PokemonType.Ground;
                   break;
               case "Mankey":
                   ph.e_mankey.SetActive(true);
                   E.currentEnemyAnimation = ph.e_mankey_a;


                   ML.ChangeCurrentE_Pokemon("Mankey", ph.e_mankey);


                   E.EnemyType = Executer.PokemonType.Fighting;
                   E.EnemyType2 = Executer.PokemonType.None;
                   break;
               case "Growlithe":
                   ph.e_growlithe.SetActive(true);
                   E.currentEnemyAnimation = null;


                   ML.ChangeCurrentE_Pokemon("Growlithe", ph.e_growlithe);


                   E.EnemyType = Executer.PokemonType.Fire;
                   E.EnemyType2 = Executer.PokemonType.None;
                   break;
               case "Poliwag":
                   ph.e_poliwag.SetActive(true);
                   E.currentEnemyAnimation = null;


                   ML.ChangeCurrentE_Pokemon("Poliwag", ph.e_poliwag);


                   E.EnemyType = Executer.PokemonType.Water;
                   E.EnemyType2 = Executer.PokemonType.None;
                   break;              
               case "Meowth":
                   ph.e_meowth.SetActive(true);
                   E.currentEnemyAnimation = ph.e_meowth_a;


                   ML.ChangeCurrentE_Pokemon("Meowth", ph.e_meowth);


                   E.EnemyType = Executer.PokemonType.Normal;
                   E.EnemyType2 = Executer.PokemonType.None;
                   break;
          
                 
           }
           // Called even when no case matched, in which case the enemy state in ML and E is
           // whatever the previous battle left.
           ML.EnemyMoveChecker();
        
    }

    
    /// <summary>
    /// Ends a won trainer fight. It blacks the screen, fades, records the win under the trainer's
    /// object name, and clears the trainer roster in ML. It refreshes the slot icons, returns to
    /// exploration, then optionally shows the trainer's LoseTrigger and starts the badge sequence
    /// for gym leaders.
    /// </summary>
    public IEnumerator TrainerDefeat()
    {
        // Setting the color snaps the image to black at once; the cross-fades below then work on
        // its canvas alpha.
        ui.blk.color = Color.black;

        yield return new WaitForSeconds(1);

        ui.GuiderText.gameObject.SetActive(false);
        ML.bttleTxt.gameObject.SetActive(false);

        ui.blk.CrossFadeAlpha(1, 1, false);
        yield return new WaitForSeconds(1f);
        ui.blk.CrossFadeAlpha(0, 1, false);


        // Resets the camera's local rotation so it faces forward when exploration resumes.
        cam.transform.localRotation = Quaternion.identity;
        // The flag is keyed by the trainer GameObject's name through PlayerPrefs, not
        // ZPlayerPrefs. Two trainers with the same object name share one flag, and renaming a
        // trainer object loses its saved win.
        PlayerPrefs.SetInt(T.transform.name + "Beat", 1);
        T.Defeated = true;


        trainerBattle = false;

        // With all six names empty, UpdateEnemyPanel shows slots 2 to 6 as free. Slot 1 still
        // follows T.Slot1Dead.
        ML.TrainerSlot1 = "";
        ML.TrainerSlot2 = "";
        ML.TrainerSlot3 = "";
        ML.TrainerSlot4 = "";
        ML.TrainerSlot5 = "";
        ML.TrainerSlot6 = "";

        // Clearing the current enemy name also makes Rate return 0 until a new enemy is set.
        ML.CurrentEnemyPokemon = "";

        // The panel is switched on only long enough for UpdateEnemyPanel to recolor its icons in
        // the same frame, then switched off before returning.
        bp.gameObject.SetActive(true);

        UpdateEnemyPanel();

        bp.gameObject.SetActive(false);

        // T is still set after this call, so the LoseTrigger and GymLeader checks below read the
        // trainer just beaten.
        ReturnFromBattle();

        if (T.LoseTrigger != null)
        {
            T.LoseTrigger.SetActive(true);
        }
        if (T.GymLeader)
        {
            // Started on this component after the return, so the badge popup appears over the
            // exploration view.
            StartCoroutine(SpecialPerson(T.LeaderName));
        }
    }
    /// <summary>
    /// Used both for fleeing and, through ThrowBall, after a capture. It runs the same
    /// black-and-fade sequence as TrainerDefeat, returns to exploration and counts toward the
    /// interstitial.
    /// </summary>
    public IEnumerator Ran()
    {
        ui.blk.color = Color.black;

        yield return new WaitForSeconds(1);

        ui.GuiderText.gameObject.SetActive(false);
        ML.bttleTxt.gameObject.SetActive(false);

        ui.blk.CrossFadeAlpha(1, 1, false);

        yield return new WaitForSeconds(1f);

        ui.blk.CrossFadeAlpha(0, 1, false);


        ReturnFromBattle();

        // Example: the tenth Ran since the component loaded brings ad to 10, shows the
        // interstitial and sets ad back to 0, so the twentieth call shows it again.
        ad++;
        if (ad == 10)
        {
            ad = 0;
            Ads.Interstitial();
        }
    }
    /// <summary>
    /// Unlike Ran and TrainerDefeat it does not call ReturnFromBattle. It shows an interstitial on
    /// every loss and then loads the "Menu" scene, so the battle view is never taken down here.
    /// </summary>
    public IEnumerator Lost()
    {
        ui.blk.color = Color.black;

        yield return new WaitForSeconds(1);

        ui.GuiderText.gameObject.SetActive(false);


        ui.blk.CrossFadeAlpha(1, 1, false);

        yield return new WaitForSeconds(1f);

        ui.blk.CrossFadeAlpha(0, 1, false);

        Ads.Interstitial();

        // Loading another scene destroys this component, so nothing after this call would run in
        // this coroutine.
        Loader.Load("Menu");

    }
    /// <summary>
    /// Undoes the battle setup. It resets this object's tag, re-enables movement and encounters,
    /// hides the enemy model, the biome and the holder, restores the camera, screen and joystick,
    /// and hides the battle texts and enemy panel.
    /// </summary>
    public void ReturnFromBattle()
    {
        tag = "Player";

        FP.enabled = true;
        // Update will start another battle on the next frame if encounterTime is still zero or
        // below here, since this call does not change encounterTime.
        canEncounter = true;

        // Requires ML.CurrentEnemyPokemonGO to be set by one of the enemy Check methods during
        // this battle.
        ML.CurrentEnemyPokemonGO.SetActive(false);
        Biomes.Delete();
        // Only the holder is deactivated. The individual player and enemy models keep their own
        // active flags under it.
        M.PH.gameObject.SetActive(false);

        cam.SetActive(true);
        ui.regScreen.SetActive(true);
        M.LJoystick.SetActive(true);

        bp.guiderText.gameObject.SetActive(false);
        bp.battleText.gameObject.SetActive(false);
        bp.enemyPanel.SetActive(false);
        UJ.ResetJoystick();

        ps.Check();
        ps.CheckHealth();

        M.MusicChecker();


    }

    /// <summary>
    /// Waits a second, then for Brock, Misty or Erika shows a badge popup for five seconds and
    /// plays its "BadgeDelete" state. A second later it fills the matching badge slot and saves the
    /// badge flag. Brock's case also opens the rate panel afterwards; any other leader value does
    /// nothing.
    /// </summary>
    IEnumerator SpecialPerson(Trainer.Leader TL)
    {

        yield return new WaitForSeconds(1);


            switch (TL)
            {
                case Trainer.Leader.Brock:

                // SetParent below uses the default that keeps world position, so the popup stays
                // at the world origin it was created at rather than taking its prefab layout under
                // the canvas.
                GameObject victory = Instantiate(M.BadgeWinnerPref, Vector3.zero, Quaternion.identity);
                Text vt = victory.GetComponentInChildren<Text>();
                // Find only searches direct children, so the prefab needs a child named exactly
                // "Image"; otherwise GetComponent is called on null and the coroutine stops with
                // an exception.
                Image vi = victory.transform.Find("Image").GetComponent<Image>();

                victory.transform.SetParent(M.canvas);
                vt.text = "You earned the Rock Badge!";
                vi.sprite = ui.RockBadge;

                yield return new WaitForSeconds(5f);

                // Layer -1 plays the first state with this name on any layer, and 0 restarts it
                // from the beginning even if it is already playing.
                victory.GetComponent<Animator>().Play("BadgeDelete", -1, 0f);

                yield return new WaitForSeconds(1f);

                ui.Badge1.sprite = ui.RockBadge;
                    ui.Badge1.GetComponentInParent<Animator>().Play("BigScale1", -1, 0f);
                    // Written with PlayerPrefs, unlike the party data, which uses ZPlayerPrefs.
                    PlayerPrefs.SetInt("Badge1", 1);

                    yield return new WaitForSeconds(1f);

                    // Only the first leader's case opens this panel, one second after the badge
                    // slot animation starts.
                    ui.ratePanel.SetActive(true);
                    break;

                case Trainer.Leader.Misty:

                GameObject victory2 = Instantiate(M.BadgeWinnerPref, Vector3.zero, Quaternion.identity);
                Text vt2 = victory2.GetComponentInChildren<Text>();
                Image vi2 = victory2.transform.Find("Image").GetComponent<Image>();

                victory2.transform.SetParent(M.canvas);
                vt2.text = "You earned the Water Badge!";
                vi2.sprite = ui.WaterBadge;

                yield return new WaitForSeconds(5f);

                victory2.GetComponent<Animator>().Play("BadgeDelete", -1, 0f);

                yield return new WaitForSeconds(1f);

                ui.Badge2.sprite = ui.WaterBadge;
                    ui.Badge2.GetComponentInParent<Animator>().Play("BigScale1", -1, 0f);
                    PlayerPrefs.SetInt("Badge2", 1);
                    break;

                case Trainer.Leader.Erika:

                GameObject victory3 = Instantiate(M.BadgeWinnerPref, Vector3.zero, Quaternion.identity);
                Text vt3 = victory3.GetComponentInChildren<Text>();
                Image vi3 = victory3.transform.Find("Image").GetComponent<Image>();

                victory3.transform.SetParent(M.canvas);
                vt3.text = "You earned the Grass Badge!";
                vi3.sprite = ui.GrassBadge;

                yield return new WaitForSeconds(5f);

                victory3.GetComponent<Animator>().Play("BadgeDelete", -1, 0f);

                yield return new WaitForSeconds(1f);

                // This leader fills Badge4 and saves the "Badge4" key. The key numbers here do not
                // follow the order of the cases.
                ui.Badge4.sprite = ui.GrassBadge;
                    ui.Badge4.GetComponentInParent<Animator>().Play("BigScale1", -1, 0f);
                    PlayerPrefs.SetInt("Badge4", 1);
                    break;


            }
        

    }


    /// <summary>
    /// Takes "Slot1" to "Slot6". For a filled slot it hides the current model, makes the slot's
    /// species current, rebuilds it through CheckPokemon with the stored PH, closes the pokemon
    /// panel and starts Switcher, which gives the enemy its attack. Any other string does nothing.
    /// </summary>
    public void SwitchPokemon(string slot)
    {

        switch (slot)
        {

            case "Slot1":
                // Choosing the creature already out breaks before the E.died reset at the end of
                // this case. Slots 2 to 6 have no such comparison.
                if (currentPokemon == Slot1)
                {
                break;
                }
                else
                {
                    // currentPokemonGO is null only before the first successful
                    // ChangeCurrentPokemon, so there is no model to hide yet.
                    if (currentPokemonGO == null)
                    {
                        currentPokemon = Slot1;
                        CheckPokemon(PH);
                        bp.pokemonPanel.gameObject.SetActive(false);

                    StartCoroutine(Switcher());

                }
                    else
                    {
                        currentPokemonGO.SetActive(false);
                        currentPokemon = Slot1;
                        // If the new species has a stored health of -100, CheckPokemon returns
                        // early. The old model stays hidden and currentPokemonGO still points at
                        // it.
                        CheckPokemon(PH);
                        bp.pokemonPanel.gameObject.SetActive(false);

                    StartCoroutine(Switcher());

                }

                }

            // Cleared after the switch. For Slot1 this line runs only when the switch actually
            // happened.
            E.died = false;

            break;
            case "Slot2":
                // An empty slot ends the case before anything changes, so no enemy turn is
                // started. Only this slot prints a message.
                if (string.IsNullOrEmpty(Slot2))
                {
                    print("nope");
                    break;
                }

                if (currentPokemonGO == null)
                {
                    currentPokemon = Slot2;
                    CheckPokemon(PH);
                    bp.pokemonPanel.gameObject.SetActive(false);

                    StartCoroutine(Switcher());

                }
                else
                {
                    currentPokemonGO.SetActive(false);
                    currentPokemon = Slot2;
                    CheckPokemon(PH);
                    bp.pokemonPanel.gameObject.SetActive(false);

                    StartCoroutine(Switcher());

                }
                E.died = false;
                break;
            case "Slot3":
                if (string.IsNullOrEmpty(Slot3))
                {
                break;
                }

                if (currentPokemonGO == null)
                {
                    currentPokemon = Slot3;
                    CheckPokemon(PH);
                    bp.pokemonPanel.gameObject.SetActive(false);

                    StartCoroutine(Switcher());

                }
                else
                {
                    currentPokemonGO.SetActive(false);
                    currentPokemon = Slot3;
                    CheckPokemon(PH);
                    bp.pokemonPanel.gameObject.SetActive(false);

                    StartCoroutine(Switcher());

                }

                E.died = false;
                break;
            case "Slot4":
                if (string.IsNullOrEmpty(Slot4))
                {
                break;
                }

                if (currentPokemonGO == null)
                {
                    currentPokemon = Slot4;
                    CheckPokemon(PH);
                    bp.pokemonPanel.gameObject.SetActive(false);

                    StartCoroutine(Switcher());

                }
                else
                {
                    currentPokemonGO.SetActive(false);
                    currentPokemon = Slot4;
                    CheckPokemon(PH);
                    bp.pokemonPanel.gameObject.SetActive(false);

                    StartCoroutine(Switcher());

                }

                E.died = false;
                break;
            case "Slot5":
                if (string.IsNullOrEmpty(Slot5))
                {
                break;
                }

                if (currentPokemonGO == null)
                {
                    currentPokemon = Slot5;
                    CheckPokemon(PH);
                    bp.pokemonPanel.gameObject.SetActive(false);

                    StartCoroutine(Switcher());

                }
                else
                {
                    currentPokemonGO.SetActive(false);
                    currentPokemon = Slot5;
                    CheckPokemon(PH);
                    bp.pokemonPanel.gameObject.SetActive(false);

                    StartCoroutine(Switcher());

                }

                E.died = false;
                break;
            case "Slot6":
                if (string.IsNullOrEmpty(Slot6))
                {
                break;
                }

                if (currentPokemonGO == null)
                {
                    currentPokemon = Slot6;
                    CheckPokemon(PH);
                    bp.pokemonPanel.gameObject.SetActive(false);

                    StartCoroutine(Switcher());

                }
                else
                {
                    currentPokemonGO.SetActive(false);
                    currentPokemon = Slot6;
                    CheckPokemon(PH);
                    bp.pokemonPanel.gameObject.SetActive(false);

                    StartCoroutine(Switcher());

                }

                E.died = false;
                break;
        }
    }

    /// <summary>
    /// Hides the battle panel, waits half a second, then starts the enemy attack.
    /// </summary>
    public IEnumerator Switcher()
    {
        
        bp.gameObject.SetActive(false);

        yield return new WaitForSeconds(0.5f);

        // Hidden a second time in case something re-enabled the panel during the wait.
        bp.gameObject.SetActive(false);

        // Started through ML, so the attack coroutine belongs to ML's object and keeps running
        // even if this component is disabled.
        ML.StartCoroutine(ML.EnemyAttack(1));

    }

    /// <summary>
    /// Records the new creature's name and model. It caches the model's CurrentHealth in E and its
    /// Pokemon component here, finds its HealthBar for ML, and sets the XP and health bars. The
    /// model needs a CurrentHealth, a Pokemon component and an active HealthBar child, or the
    /// lookups return null and later lines throw.
    /// </summary>
    public void ChangeCurrentPokemon(string n, GameObject go)
    {
        currentPokemon = n;

        currentPokemonGO = go;

        E.cH = go.GetComponent<CurrentHealth>();

        // One chained assignment fills both the field and the local cP used for the XP call below.
        var cP = currentPokemonClass = go.GetComponent<Pokemon>();

        // GetComponentInChildren skips inactive objects, which is why the model and holder are
        // activated before this method is called.
        ML.MyBar = currentPokemonGO.GetComponentInChildren<HealthBar>();
        
        ML.Stat_.bar = ML.MyBar.Bar;
        ML.Stat_.xpBar = ML.MyBar.XPBar;

        ML.Stat_.XP(cP.curXP, cP.maxXP);
        // The bar uses the stored prefs health for this species, not the component's current
        // value, and the component's maxHealth as its limit.
        ML.Stat_.CH_CURRENT(ZPlayerPrefs.GetFloat(currentPokemon +"Health"), currentPokemonGO.GetComponent<CurrentHealth>().maxHealth);
        
        if (ML.MyBar.XPText.gameObject.activeInHierarchy)
        {
            ML.MyBar.XPText.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Handles a ball throw. It hides the panel, rolls Chance for this ball type and takes one ball
    /// from the player's saved count, then plays either the capture or the escape animation.
    /// Capture saves the creature and ends the battle through Ran; escape restores the enemy and
    /// starts its attack. Other type strings only hide the panel.
    /// </summary>
    public IEnumerator ThrowBall(string type)
    {
        bp.gameObject.SetActive(false);
        ML.bttleTxt.text = "Threw " + type;

        switch (type)
        {
            case "Pixel Ball":
                // The outcome is decided before any animation plays, so the animation choice below
                // just shows the result.
                int c = Chance(type);

                // The count drops by one whether or not the capture succeeds.
                int b = DBManager.GetPlayerData("pixelball").AsInt;
                DBManager.SetPlayerData("pixelball", new JSONData(b - 1));

                // Chance returns 1 for a capture and 0 for an escape.
                if (c == 1)
                {
                    PH.pixelBallAnim.gameObject.SetActive(true);
                    PH.pixelBallAnim.Play("Pixelball", -1, 0f);

                    // At 0.4 seconds into the throw the enemy body is hidden.
                    yield return new WaitForSeconds(0.4f);
                    E.enemyCH.body.SetActive(false);

                    // 0.4 plus 4.6 seconds puts the message five seconds after the throw.
                    yield return new WaitForSeconds(4.6f);
                        bp.guiderText.gameObject.SetActive(true);
                        bp.guiderText.text = "WooHoo!, you captured a Pixel Monster!";


                        // Runs before Ran, so the captured species' level, health and slot are
                        // saved before the battle view is taken down.
                        ProcessCapture();

                        yield return new WaitForSeconds(1.5f);

                        // Ran is started as its own coroutine, and this one ends right after.
                        StartCoroutine(Ran());

                }
                else
                {
                    PH.pixelBallAnim.gameObject.SetActive(true);
                    PH.pixelBallAnim.Play("Pixelball2", -1, 0f);


                    yield return new WaitForSeconds(0.4f);
                    E.enemyCH.body.SetActive(false);
                    // In the escape branch the body reappears 4.4 seconds after the throw (0.4
                    // plus 4).
                    yield return new WaitForSeconds(4f);

                    E.enemyCH.body.SetActive(true);
                    ML.bttleTxt.gameObject.SetActive(true);
                    ML.bttleTxt.text = "Aargh, maybe next time";

                    yield return new WaitForSeconds(1);
                    ML.bttleTxt.text = "";

                    // After an escape the enemy attacks, the same turn hand-off that Switcher
                    // uses.
                    ML.StartCoroutine(ML.EnemyAttack(1));
                }
                break;
            case "Super Pixel Ball":
                int c3 = Chance(type);

                int b3 = DBManager.GetPlayerData("superball").AsInt;
                DBManager.SetPlayerData("superball", new JSONData(b3 - 1));

                if (c3 == 1)
                {
                    PH.pixelBallAnim.gameObject.SetActive(true);
                    // SendMessage needs a receiver for "ChangeBall" on the animator's GameObject;
                    // by default a missing receiver logs an error. The plain Pixel Ball branch
                    // sends no ChangeBall message.
                    PH.pixelBallAnim.SendMessage("ChangeBall", type);

                    PH.pixelBallAnim.Play("Pixelball", -1, 0f);

                    yield return new WaitForSeconds(0.4f);
                    E.enemyCH.body.SetActive(false);

                    yield return new WaitForSeconds(4.6f);
            

                    bp.guiderText.gameObject.SetActive(true);
                    bp.guiderText.text = "WooHoo!, you captured a Pixel Monster!";

                    ProcessCapture();

                    yield return new WaitForSeconds(1.5f);

                    StartCoroutine(Ran());

                }
                else
                {
                    PH.pixelBallAnim.gameObject.SetActive(true);
                    PH.pixelBallAnim.SendMessage("ChangeBall", type);

                    PH.pixelBallAnim.Play("Pixelball2", -1, 0f);


                    yield return new WaitForSeconds(0.4f);
                    E.enemyCH.body.SetActive(false);
                    yield return new WaitForSeconds(4f);

                    E.enemyCH.body.SetActive(true);
                    ML.bttleTxt.gameObject.SetActive(true);
                    ML.bttleTxt.text = "Aargh, maybe next time";

                    yield return new WaitForSeconds(1);
                    ML.bttleTxt.text = "";

                    ML.StartCoroutine(ML.EnemyAttack(1));
                }
                break;
            case "Extreme Pixel Ball":
                int c4 = Chance(type);

                int b4 = DBManager.GetPlayerData("extremeball").AsInt;
                DBManager.SetPlayerData("extremeball", new JSONData(b4 - 1));

                if (c4 == 1)
                {
                    PH.pixelBallAnim.gameObject.SetActive(true);
                    PH.pixelBallAnim.SendMessage("ChangeBall", type);

                    PH.pixelBallAnim.Play("Pixelball", -1, 0f);

                    yield return new WaitForSeconds(0.4f);
                    E.enemyCH.body.SetActive(false);

                    yield return new WaitForSeconds(4.6f);

                    bp.guiderText.gameObject.SetActive(true);
                    bp.guiderText.text = "WooHoo!, you captured a Pixel Monster!";

                    ProcessCapture();

                    yield return new WaitForSeconds(1.5f);


                    StartCoroutine(Ran());

                }
                else
                {
                    PH.pixelBallAnim.gameObject.SetActive(true);
                    PH.pixelBallAnim.SendMessage("ChangeBall", type);

                    PH.pixelBallAnim.Play("Pixelball2", -1, 0f);


                    yield return new WaitForSeconds(0.4f);
                    E.enemyCH.body.SetActive(false);
                    yield return new WaitForSeconds(4f);

                    E.enemyCH.body.SetActive(true);
                    ML.bttleTxt.gameObject.SetActive(true);
                    ML.bttleTxt.text = "Aargh, maybe next time";

                    yield return new WaitForSeconds(1);
                    ML.bttleTxt.text = "";

                    ML.StartCoroutine(ML.EnemyAttack(1));
                }
                break;
            case "Great Pixel Ball":
                int c5 = Chance(type);

                int b5 = DBManager.GetPlayerData("greatball").AsInt;
                DBManager.SetPlayerData("greatball", new JSONData(b5 - 1));

                if (c5 == 1)
                {
                    PH.pixelBallAnim.gameObject.SetActive(true);
                    PH.pixelBallAnim.SendMessage("ChangeBall", type);

                    PH.pixelBallAnim.Play("Pixelball", -1, 0f);

                    yield return new WaitForSeconds(0.4f);
                    E.enemyCH.body.SetActive(false);

                    yield return new WaitForSeconds(4.6f);

                    bp.guiderText.gameObject.SetActive(true);
                    bp.guiderText.text = "WooHoo!, you captured a Pixel Monster!";

                    ProcessCapture();

                    yield return new WaitForSeconds(1.5f);

                    StartCoroutine(Ran());
                }
                else
                {
                    PH.pixelBallAnim.gameObject.SetActive(true);
                    PH.pixelBallAnim.SendMessage("ChangeBall", type);

                    PH.pixelBallAnim.Play("Pixelball2", -1, 0f);


                    yield return new WaitForSeconds(0.4f);
                    E.enemyCH.body.SetActive(false);
                    // This ball's escape branch waits 3.5 seconds instead of 4, so the body
                    // reappears 3.9 seconds after the throw.
                    yield return new WaitForSeconds(3.5f);

                    E.enemyCH.body.SetActive(true);
                    ML.bttleTxt.gameObject.SetActive(true);
                    ML.bttleTxt.text = "Aargh, maybe next time";

                    yield return new WaitForSeconds(1);
                    ML.bttleTxt.text = "";

                    ML.StartCoroutine(ML.EnemyAttack(1));
                }
                break;
        }

    }
    /// <summary>
    /// Saves a caught creature only if its species has no stored level (a stored Level of 0). It
    /// writes the enemy level and current health under the species keys, then puts the name in the
    /// first empty slot from 2 to 6. Data is kept per species name, so a second catch of a species
    /// that already has a level changes nothing.
    /// </summary>
    void ProcessCapture()
    {
        // Level, health and party entries are all keyed by species name, not by individual
        // creature.
        if (ZPlayerPrefs.GetInt(ML.CurrentEnemyPokemon + "Level") == 0)
        {
            // Level and health are written even when slots 2 to 6 are all full, in which case no
            // slot receives the name.
            ZPlayerPrefs.SetInt(ML.CurrentEnemyPokemon + "Level", ML.EnemyLevel);
            ZPlayerPrefs.SetFloat(ML.CurrentEnemyPokemon + "Health", E.enemyCH.currentHealth);

            // Slot 1 is never filled here; searching starts at 2.
            if (string.IsNullOrEmpty(Slot2))
            {
                RecievePokemon(2, ML.CurrentEnemyPokemon);

            }
            else if (string.IsNullOrEmpty(Slot3))
            {
                RecievePokemon(3, ML.CurrentEnemyPokemon);
            }
            else if (string.IsNullOrEmpty(Slot4))
            {
                RecievePokemon(4, ML.CurrentEnemyPokemon);
            }
            else if (string.IsNullOrEmpty(Slot5))
            {
                RecievePokemon(5, ML.CurrentEnemyPokemon);
            }
            else if (string.IsNullOrEmpty(Slot6))
            {
                RecievePokemon(6, ML.CurrentEnemyPokemon);
            }
        }
    }

    /// <summary>
    /// Colors the six enemy-slot icons. A slot whose trainer roster name is empty gets the pale
    /// tint, with alpha 116 of 255 (about 45 percent). A filled slot is red if the matching
    /// SlotNDead flag on T is set and white otherwise. Slot 1 skips the empty check and goes
    /// straight to T.Slot1Dead. T must not be null.
    /// </summary>
    public void UpdateEnemyPanel()
    {
        if (T.Slot1Dead)
        {
            bp.one.color = Color.red;
        }
        else
        {
            bp.one.color = Color.white;
        }


        // Roster names come from ML, which TrainerBattle fills and TrainerDefeat clears, while the
        // dead flags come from T.
        if (string.IsNullOrEmpty(ML.TrainerSlot2))
        {
            bp.two.color = new Color32(255, 116, 116, 116);
        }
        else
        {
            if (T.Slot2Dead)
            {
                bp.two.color = Color.red;
            }
            else
            {
                bp.two.color = Color.white;
            }
        }

        if (string.IsNullOrEmpty(ML.TrainerSlot3))
        {
            bp.three.color = new Color32(255, 116, 116, 116);
        }
        else
        {
            if (T.Slot3Dead)
            {
                bp.three.color = Color.red;
            }
            else
            {
                bp.three.color = Color.white;
            }
        }

        if (string.IsNullOrEmpty(ML.TrainerSlot4))
        {
            bp.four.color = new Color32(255, 116, 116, 116);
        }
        else
        {
            if (T.Slot4Dead)
            {
                bp.four.color = Color.red;
            }
            else
            {
                bp.four.color = Color.white;
            }
        }

        if (string.IsNullOrEmpty(ML.TrainerSlot5))
        {
            bp.five.color = new Color32(255, 116, 116, 116);
        }
        else
        {
            if (T.Slot5Dead)
            {
                bp.five.color = Color.red;
            }
            else
            {
                bp.five.color = Color.white;
            }
        }

        if (string.IsNullOrEmpty(ML.TrainerSlot6))
        {
            bp.six.color = new Color32(255, 116, 116, 116);
        }
        else
        {
            if (T.Slot6Dead)
            {
                bp.six.color = Color.red;
            }
            else
            {
                bp.six.color = Color.white;
            }
        }
    }

    /// <summary>
    /// Returns 1 for a capture and 0 for an escape. The expression above computes the formula's
    /// result a, a result of 255 or more captures at once, and otherwise four random draws must
    /// each fall below a shake threshold derived from a.
    /// </summary>
    public int Chance(string b)
    {

        int theDecider = 0;

        //(3 × HPMax − 2 × HPCurrent) × CaptureRate × BallBonus ×  1) / (3 × HPMax)    //Generation 3 and after.

        float essentialDecider = ((3 * ML.CurrentEnemyPokemonClass.maxHealth - 2 * E.enemyCH.currentHealth) * Rate() * Ball(b));

        // The divisor is 3 times the enemy's max health. With a max health of 0 the division is by
        // zero.
        float essentialDecider2 = 3 * ML.CurrentEnemyPokemonClass.maxHealth;

        // Example: rate 45, ball factor 1, enemy at 100 of 100 health gives (300 − 200) × 45 × 1 /
        // 300 = 15. At 1 of 100 health it gives 298 × 45 / 300 = 44.7.
        float lastDecider = essentialDecider / essentialDecider2;


        // Tracing a = 15: 16711680 / 15 = 1114112; its square root is about 1055.5 and the root of
        // that about 32.49; 1048560 / 32.49 rounds to about 32274. At a = 44.7 the same steps give
        // about 42405. If Rate or Ball returned 0, a is 0, the float division gives infinity, and
        // shake becomes 0.
        float shake = Mathf.RoundToInt(1048560 / Mathf.Sqrt(Mathf.Sqrt(16711680 / lastDecider)));


        // Example: rate 255, ball factor 3, enemy at full health of 100 gives 100 × 255 × 3 / 300
        // = 255, a certain capture.
        if (lastDecider >= 255)
        {
            theDecider = 1;
        }
        else if (Mathf.RoundToInt(UnityEngine.Random.Range(0, 65535)) >= shake)
        {
            // Random.Range with ints returns 0 to 65534. A draw at or above shake ends the check
            // as an escape, and the later draws are not made. With shake at 0 every draw fails, so
            // an unknown species or ball type is never caught.
            theDecider = 0;
        }
        else if (Mathf.RoundToInt(UnityEngine.Random.Range(0, 65535)) >= shake)
        {
            // Second draw. With shake near 32274 each draw passes about 49 percent of the time.
            theDecider = 0;
        }
        else if (Mathf.RoundToInt(UnityEngine.Random.Range(0, 65535)) >= shake)
        {
            theDecider = 0;
        }
        else if (Mathf.RoundToInt(UnityEngine.Random.Range(0, 65535)) >= shake)
        {
            // Fourth and last draw. At shake 32274 all four pass about 5.9 percent of the time; at
            // shake 42405 about 17.5 percent.
            theDecider = 0;
        }
        else
        {

            // Reached only when all four draws came in below shake.
            theDecider = 1;
        }
                



        return theDecider;
    }

    /// <summary>
    /// Sets the stored health of every filled slot to PokemonStats.MaxHealth for its species and
    /// stored level, which also overwrites a stored -100. Slot1 is written without an emptiness
    /// check, so an empty Slot1 writes the bare "Health" key.
    /// </summary>
    public void RestoreAll()
    {
        float f = PokemonStats.MaxHealth(Slot1, ZPlayerPrefs.GetInt(Slot1 + "Level"));
        ZPlayerPrefs.SetFloat(Slot1 + "Health", f);

        // Empty slots are skipped so no health is written under the bare "Health" key.
        if (!string.IsNullOrEmpty(Slot2))
        {
            float f2 = PokemonStats.MaxHealth(Slot2, ZPlayerPrefs.GetInt(Slot2 + "Level"));
            ZPlayerPrefs.SetFloat(Slot2 + "Health", f2);
        }
        if (!string.IsNullOrEmpty(Slot3))
        {
            float f3 = PokemonStats.MaxHealth(Slot3, ZPlayerPrefs.GetInt(Slot3 + "Level"));
            ZPlayerPrefs.SetFloat(Slot3 + "Health", f3);
        }
        if (!string.IsNullOrEmpty(Slot4))
        {
            float f4 = PokemonStats.MaxHealth(Slot4, ZPlayerPrefs.GetInt(Slot4 + "Level"));
            ZPlayerPrefs.SetFloat(Slot4 + "Health", f4);
        }
        if (!string.IsNullOrEmpty(Slot5))
        {
            float f5 = PokemonStats.MaxHealth(Slot5, ZPlayerPrefs.GetInt(Slot5 + "Level"));
            ZPlayerPrefs.SetFloat(Slot5 + "Health", f5);
        }
        if (!string.IsNullOrEmpty(Slot6))
        {
            float f6 = PokemonStats.MaxHealth(Slot6, ZPlayerPrefs.GetInt(Slot6 + "Level"));
            ZPlayerPrefs.SetFloat(Slot6 + "Health", f6);
        }
    }
    /// <summary>
    /// Each frame it starts a wild battle once the encounter timer has run out, and refreshes the
    /// gold and diamond texts while the exploration screen is showing.
    /// </summary>
    void Update()
    {
        if (encounterTime <= 0 && canEncounter)
        {
            // Cleared before starting the coroutine so the next frame cannot start a second battle
            // while the fade is running.
            canEncounter = false;
            StartCoroutine(Battle(currentBiome));
        }
        // The currency texts update only while regScreen is active, which the battle coroutines
        // turn off.
        if (ui.regScreen.activeInHierarchy)
        {
            ui.goldText.text = DBManager.GetFunds("Gold").ToString();
            ui.DiamondsTxt.text = DBManager.GetFunds("Diamonds").ToString();
        }

    }


    /// <summary>
    /// Picks the trainer's current enemy by ML.CurrentEnemyPokemon. It activates the matching e_
    /// model, sets E's enemy animation and types, and hands the name, model and trainer to ML. It
    /// then runs the enemy move check and activates the battle panel. A name with no case activates
    /// no model.
    /// </summary>
    public void CheckEnemyPokemon(PokemonHolder ph, Trainer t)
    {

        

        


            // The switch is on ML's current enemy name, not on the trainer argument. The trainer
            // is only passed on to ChangeCurrentETrainer_Pokemon.
            switch (ML.CurrentEnemyPokemon)
            {
                case "Bulbasaur":
                    ph.e_bulbasaur.SetActive(true);
                    E.currentEnemyAnimation = ph.e_bulbasaur_a;


                    // Unlike the wild version, this call also passes the trainer t to ML.
                    ML.ChangeCurrentETrainer_Pokemon("Bulbasaur", ph.e_bulbasaur, t);


                    E.EnemyType = Executer.PokemonType.Grass;
                    E.EnemyType2 = Executer.PokemonType.Poison;
                    break;
                case "Ivysaur":
                    ph.e_ivysaur.SetActive(true);
                    E.currentEnemyAnimation = ph.e_ivysaur_a;

                    ML.ChangeCurrentETrainer_Pokemon("Ivysaur", ph.e_ivysaur, t);


                    E.EnemyType = Executer.PokemonType.Grass;
                    E.EnemyType2 = Executer.PokemonType.Poison;
                    break;
                case "Venusaur":
                    ph.e_venusar.SetActive(true);
                    E.currentEnemyAnimation = ph.e_venusar_a;

                    ML.ChangeCurrentETrainer_Pokemon("Venusaur", ph.e_venusar, t);


                    E.EnemyType = Executer.PokemonType.Grass;
                    E.EnemyType2 = Executer.PokemonType.Poison;
                    break;
                case "Charmander":
                    ph.e_charmander.SetActive(true);
                    E.currentEnemyAnimation = ph.e_charmander_a;

                    ML.ChangeCurrentETrainer_Pokemon("Charmander", ph.e_charmander, t);


                    E.EnemyType = Executer.PokemonType.Fire;
                    E.EnemyType2 = Executer.PokemonType.None;
                    break;
                case "Charmeleon":
                    ph.e_charmeleon.SetActive(true);
                    E.currentEnemyAnimation = ph.e_charmeleon_a;

                    ML.ChangeCurrentETrainer_Pokemon("Charmeleon", ph.e_charmeleon, t);


                    E.EnemyType = Executer.PokemonType.Fire;
                    E.EnemyType2 = Executer.PokemonType.None;
                    break;
                case "Charizard":
                    ph.e_charizard.SetActive(true);
                    E.currentEnemyAnimation = ph.e_charizard_a;

                    ML.ChangeCurrentETrainer_Pokemon("Charizard", ph.e_charizard, t);

                    E.EnemyType = Executer.PokemonType.Fire;
                    E.EnemyType2 = Executer.PokemonType.Flying;
                    break;
                case "Squirtle":
                    ph.e_squirtle.SetActive(true);
                    E.currentEnemyAnimation = ph.e_squirtle_a;

                    ML.ChangeCurrentETrainer_Pokemon("Squirtle", ph.e_squirtle, t);


                    E.EnemyType = Executer.PokemonType.Water;
                    E.EnemyType2 = Executer.PokemonType.None;
                    break;
                case "Wartortle":
                    ph.e_wartortle.SetActive(true);
                    E.currentEnemyAnimation = ph.e_wartortle_a;

                    ML.ChangeCurrentETrainer_Pokemon("Wartortle", ph.e_wartortle, t);


                    E.EnemyType = Executer.PokemonType.Water;
                    E.EnemyType2 = Executer.PokemonType.None;
                    break;
                case "Blastoise":
                    ph.e_blastoise.SetActive(true);
                    E.currentEnemyAnimation = ph.e_blastoise_a;

                    ML.ChangeCurrentETrainer_Pokemon("Blastoise", ph.e_blastoise, t);


                    E.EnemyType = Executer.PokemonType.Water;
                    E.EnemyType2 = Executer.PokemonType.None;
                    break;
                case "Caterpie":
                    ph.e_caterpie.SetActive(true);
                    E.currentEnemyAnimation = null;

                    ML.ChangeCurrentETrainer_Pokemon("Caterpie", ph.e_caterpie, t);


                    E.EnemyType = Executer.PokemonType.Bug;
                    E.EnemyType2 = Executer.PokemonType.None;
                    break;
                case "Metapod":
                    ph.e_metapod.SetActive(true);
                    E.currentEnemyAnimation = null;


                    ML.ChangeCurrentETrainer_Pokemon("Metapod", ph.e_metapod, t);


                    E.EnemyType = Executer.PokemonType.Bug;
                    E.EnemyType2 = Executer.PokemonType.None;
                    break;
                case "Butterfree":
                    ph.e_butterfree.SetActive(true);
                    E.currentEnemyAnimation = null;


                    ML.ChangeCurrentETrainer_Pokemon("Butterfree", ph.e_butterfree, t);


                    E.EnemyType = Executer.PokemonType.Bug;
                    E.EnemyType2 = Executer.PokemonType.Flying;
                    break;
                // Weedle, Ivysaur, Slowpoke and the water species further down appear only in this
                // trainer table, so they can be met only in trainer fights.
                case "Weedle":
                    ph.e_weedle.SetActive(true);
                    E.currentEnemyAnimation = null;


                    ML.ChangeCurrentETrainer_Pokemon("Weedle", ph.e_weedle, t);


                    E.EnemyType = Executer.PokemonType.Bug;
                    E.EnemyType2 = Executer.PokemonType.Poison;
                    break;
                case "Beedrill":
                    ph.e_beedrill.SetActive(true);
                    E.currentEnemyAnimation = ph.e_beedrill_a;


                    ML.ChangeCurrentETrainer_Pokemon("Beedrill", ph.e_beedrill, t);


                    E.EnemyType = Executer.PokemonType.Bug;
                    E.EnemyType2 = Executer.PokemonType.Poison;
                    break;
                case "Pidgey":
                    ph.e_pidgey.SetActive(true);
                    E.currentEnemyAnimation = ph.e_pidgey_a;

                    ML.ChangeCurrentETrainer_Pokemon("Pidgey", ph.e_pidgey, t);


                    E.EnemyType = Executer.PokemonType.Flying;
                    E.EnemyType2 = Executer.PokemonType.Normal;
                    break;
                case "Pidgeotto":
                    ph.e_pidgeotto.SetActive(true);
                    E.currentEnemyAnimation = ph.e_pidgeotto_a;

                    ML.ChangeCurrentETrainer_Pokemon("Pidgeotto", ph.e_pidgeotto, t);


                    E.EnemyType = Executer.PokemonType.Flying;
                    E.EnemyType2 = Executer.PokemonType.Normal;
                    break;
                case "Pidgeot":
                    ph.e_pidgeot.SetActive(true);
                    E.currentEnemyAnimation = ph.e_pidgeot_a;

                    ML.ChangeCurrentETrainer_Pokemon("Pidgeot", ph.e_pidgeot, t);


                    E.EnemyType = Executer.PokemonType.Flying;
                    E.EnemyType2 = Executer.PokemonType.Normal;
                    break;
                case "Rattata":
                    ph.e_rattata.SetActive(true);
                    E.currentEnemyAnimation = null;

                    ML.ChangeCurrentETrainer_Pokemon("Rattata", ph.e_rattata, t);


                    E.EnemyType = Executer.PokemonType.Normal;
                    E.EnemyType2 = Executer.PokemonType.None;
                    break;
                case "Raticate":
                    ph.e_raticate.SetActive(true);
                    E.currentEnemyAnimation = null;

                    ML.ChangeCurrentETrainer_Pokemon("Raticate", ph.e_raticate, t);


                    E.EnemyType = Executer.PokemonType.Normal;
                    E.EnemyType2 = Executer.PokemonType.None;
                    break;
                case "Spearow":
                    ph.e_spearow.SetActive(true);
                    E.currentEnemyAnimation = null;

                    ML.ChangeCurrentETrainer_Pokemon("Spearow", ph.e_spearow, t);


                    E.EnemyType = Executer.PokemonType.Flying;
                    E.EnemyType2 = Executer.PokemonType.None;
                    break;
                case "Fearow":
                    ph.e_fearow.SetActive(true);
                    E.currentEnemyAnimation = null;


                    ML.ChangeCurrentETrainer_Pokemon("Fearow", ph.e_fearow, t);


                    E.EnemyType = Executer.PokemonType.Flying;
                    E.EnemyType2 = Executer.PokemonType.None;
                    break;
                case "Ekans":
                    ph.e_ekans.SetActive(true);
                    E.currentEnemyAnimation = null;


                    ML.ChangeCurrentETrainer_Pokemon("Ekans", ph.e_ekans, t);


                    E.EnemyType = Executer.PokemonType.Poison;
                    E.EnemyType2 = Executer.PokemonType.None;
                    break;
                case "Arbok":
                    ph.e_arbok.SetActive(true);
                    E.currentEnemyAnimation = null;


                    ML.ChangeCurrentETrainer_Pokemon("Arbok", ph.e_arbok, t);


                    E.EnemyType = Executer.PokemonType.Poison;
                    E.EnemyType2 = Executer.PokemonType.None;
                    break;
                case "Pikachu":
                    ph.e_pikachu.SetActive(true);
                    E.currentEnemyAnimation = ph.e_pikachu_a;


                    ML.ChangeCurrentETrainer_Pokemon("Pikachu", ph.e_pikachu, t);


                    E.EnemyType = Executer.PokemonType.Electric;
                    E.EnemyType2 = Executer.PokemonType.None;
                    break;
                case "Nidoran":
                    ph.e_nidoran.SetActive(true);
                    E.currentEnemyAnimation = null;


                    ML.ChangeCurrentETrainer_Pokemon("Nidoran", ph.e_nidoran, t);


                    E.EnemyType = Executer.PokemonType.Poison;
                    E.EnemyType2 = Executer.PokemonType.None;
                    break;
                case "Nidorina":
                    ph.e_nidorina.SetActive(true);
                    E.currentEnemyAnimation = ph.e_nidorina_a;


                    ML.ChangeCurrentETrainer_Pokemon("Nidorina", ph.e_nidorina, t);


                    E.EnemyType = Executer.PokemonType.Poison;
                    E.EnemyType2 = Executer.PokemonType.None;
                    break;
                case "Nidoqueen":
                    ph.e_nidoqueen.SetActive(true);
                    E.currentEnemyAnimation = ph.e_nidoqueen_a;


                    ML.ChangeCurrentETrainer_Pokemon("Nidoqueen", ph.e_nidoqueen, t);


                    E.EnemyType = Executer.PokemonType.Poison;
                    E.EnemyType2 = Executer.PokemonType.Ground;
                    break;
                case "Jigglypuff":
                    ph.e_jigglypuff.SetActive(true);
                    E.currentEnemyAnimation = null;


                    ML.ChangeCurrentETrainer_Pokemon("Jigglypuff", ph.e_jigglypuff, t);


                    E.EnemyType = Executer.PokemonType.Normal;
                    E.EnemyType2 = Executer.PokemonType.None;
                    break;
                case "Zubat":
                    ph.e_zubat.SetActive(true);
                    E.currentEnemyAnimation = null;


                    ML.ChangeCurrentETrainer_Pokemon("Zubat", ph.e_zubat, t);


                    E.EnemyType = Executer.PokemonType.Poison;
                    E.EnemyType2 = Executer.PokemonType.Flying;
                    break;
                case "Paras":
                    ph.e_paras.SetActive(true);
                    E.currentEnemyAnimation = null;


                    ML.ChangeCurrentETrainer_Pokemon("Paras", ph.e_paras, t);


                    E.EnemyType = Executer.PokemonType.Bug;
                    E.EnemyType2 = Executer.PokemonType.Grass;
                    break;
                case "Abra":
                    ph.e_abra.SetActive(true);
                    E.currentEnemyAnimation = null;


                    ML.ChangeCurrentETrainer_Pokemon("Abra", ph.e_abra, t);


                    E.EnemyType = Executer.PokemonType.Physic;
                    E.EnemyType2 = Executer.PokemonType.None;
                    break;
                case "Machop":
                    ph.e_machop.SetActive(true);
                    E.currentEnemyAnimation = ph.e_machop_a;


                    ML.ChangeCurrentETrainer_Pokemon("Machop", ph.e_machop, t);


                    E.EnemyType = Executer.PokemonType.Fighting;
                    E.EnemyType2 = Executer.PokemonType.None;
                    break;
                case "Bellsprout":
                    ph.e_bellsprout.SetActive(true);
                    E.currentEnemyAnimation = ph.e_bellsprout_a;


                    ML.ChangeCurrentETrainer_Pokemon("Bellsprout", ph.e_bellsprout, t);


                    E.EnemyType = Executer.PokemonType.Grass;
                    E.EnemyType2 = Executer.PokemonType.Poison;
                    break;
                case "Oddish":
                    ph.e_oddish.SetActive(true);
                    E.currentEnemyAnimation = ph.e_oddish_a;


                    ML.ChangeCurrentETrainer_Pokemon("Oddish", ph.e_oddish, t);


                    E.EnemyType = Executer.PokemonType.Grass;
                    E.EnemyType2 = Executer.PokemonType.Poison;
                    break;
                case "Slowpoke":
                    ph.e_slowpoke.SetActive(true);
                    E.currentEnemyAnimation = ph.e_slowpoke_a;

                    ML.ChangeCurrentETrainer_Pokemon("Slowpoke", ph.e_slowpoke, t);


                    E.EnemyType = Executer.PokemonType.Water;
                    E.EnemyType2 = Executer.PokemonType.Physic;
                    break;
                case "Grimer":
                    ph.e_grimer.SetActive(true);
                    E.currentEnemyAnimation = null;


                    ML.ChangeCurrentETrainer_Pokemon("Grimer", ph.e_grimer, t);


                    E.EnemyType = Executer.PokemonType.Poison;
                    E.EnemyType2 = Executer.PokemonType.None;
                    break;
                case "Gastly":
                    ph.e_gastly.SetActive(true);
                    E.currentEnemyAnimation = null;


                    ML.ChangeCurrentETrainer_Pokemon("Gastly", ph.e_gastly, t);


                    E.EnemyType = Executer.PokemonType.Ghost;
                    E.EnemyType2 = Executer.PokemonType.Poison;
                    break;
                case "Onix":
                    ph.e_onix.SetActive(true);
                    E.currentEnemyAnimation = ph.e_onix_a;


                    ML.ChangeCurrentETrainer_Pokemon("Onix", ph.e_onix, t);


                    E.EnemyType = Executer.PokemonType.Rock;
                    E.EnemyType2 = Executer.PokemonType.Ground;
                    break;
                case "Voltorb":
                    ph.e_voltorb.SetActive(true);
                    E.currentEnemyAnimation = null;


                    ML.ChangeCurrentETrainer_Pokemon("Voltorb", ph.e_voltorb, t);


                    E.EnemyType = Executer.PokemonType.Electric;
                    E.EnemyType2 = Executer.PokemonType.None;
                    break;
                case "Exeggcute":
                    ph.e_exeggcute.SetActive(true);
                    E.currentEnemyAnimation = null;


                    ML.ChangeCurrentETrainer_Pokemon("Exeggcute", ph.e_exeggcute, t);


                    E.EnemyType = Executer.PokemonType.Grass;
                    E.EnemyType2 = Executer.PokemonType.Physic;
                    break;
                case "Cubone":
                    ph.e_cubone.SetActive(true);
                    E.currentEnemyAnimation = null;


                    ML.ChangeCurrentETrainer_Pokemon("Cubone", ph.e_cubone, t);


                    E.EnemyType = Executer.PokemonType.Ground;
                    E.EnemyType2 = Executer.PokemonType.None;
                    break;
                case "Geodude":
                    ph.e_geodude.SetActive(true);
                    E.currentEnemyAnimation = ph.e_geodude_a;


                    ML.ChangeCurrentETrainer_Pokemon("Geodude", ph.e_geodude, t);


                    E.EnemyType = Executer.PokemonType.Rock;
                    E.EnemyType2 = Executer.PokemonType.Ground;
                    break;
                case "Graveler":
                    ph.e_graveler.SetActive(true);
                    E.currentEnemyAnimation = ph.e_graveler_a;


                    ML.ChangeCurrentETrainer_Pokemon("Graveler", ph.e_graveler, t);


                    E.EnemyType = Executer.PokemonType.Rock;
                    E.EnemyType2 = Executer.PokemonType.Ground;
                    break;
                case "Meowth":
                    ph.e_meowth.SetActive(true);
                    E.currentEnemyAnimation = ph.e_meowth_a;


                    ML.ChangeCurrentETrainer_Pokemon("Meowth", ph.e_meowth, t);


                    E.EnemyType = Executer.PokemonType.Normal;
                    E.EnemyType2 = Executer.PokemonType.None;
                    break;

                case "Mankey":
                    ph.e_mankey.SetActive(true);
                    E.currentEnemyAnimation = ph.e_mankey_a;


                    ML.ChangeCurrentETrainer_Pokemon("Mankey", ph.e_mankey, t);


                    E.EnemyType = Executer.PokemonType.Fighting;
                    E.EnemyType2 = Executer.PokemonType.None;
                    break;
               
                case "Growlithe":
                    ph.e_growlithe.SetActive(true);
                    E.currentEnemyAnimation = null;


                    ML.ChangeCurrentETrainer_Pokemon("Growlithe", ph.e_growlithe, t);


                    E.EnemyType = Executer.PokemonType.Fire;
                    E.EnemyType2 = Executer.PokemonType.None;
                    break;

                case "Poliwag":
                    ph.e_poliwag.SetActive(true);
                    E.currentEnemyAnimation = null;


                    ML.ChangeCurrentETrainer_Pokemon("Poliwag", ph.e_poliwag, t);


                    E.EnemyType = Executer.PokemonType.Water;
                    E.EnemyType2 = Executer.PokemonType.None;
                    break;

                case "Staryu":
                    ph.e_staryu.SetActive(true);
                    E.currentEnemyAnimation = ph.e_staryu_a;


                    ML.ChangeCurrentETrainer_Pokemon("Staryu", ph.e_staryu, t);


                    E.EnemyType = Executer.PokemonType.Water;
                    E.EnemyType2 = Executer.PokemonType.None;
                    break;

                case "Starmie":
                    ph.e_starmie.SetActive(true);
                    E.currentEnemyAnimation = ph.e_starmie_a;


                    ML.ChangeCurrentETrainer_Pokemon("Starmie", ph.e_starmie, t);


                    E.EnemyType = Executer.PokemonType.Water;
                    E.EnemyType2 = Executer.PokemonType.Physic;
                    break;

                case "Horsea":
                    ph.e_horsea.SetActive(true);
                    E.currentEnemyAnimation = ph.e_horsea_a;


                    ML.ChangeCurrentETrainer_Pokemon("Horsea", ph.e_horsea, t);

                    E.EnemyType = Executer.PokemonType.Water;
                    E.EnemyType2 = Executer.PokemonType.None;
                    break;
            }
            // Runs even when no case matched, leaving ML's enemy state from before.
            ML.EnemyMoveChecker();
            // The panel becomes visible here already, about a second before TrainerBattle sets it
            // active again and disables Run.
            bp.gameObject.SetActive(true);
        
    }
    /// <summary>
    /// Reads the stored health of all six slots and places the player. If every filled slot up to
    /// the first empty one has a stored health of -100, the saved position is first moved to the
    /// last-center object, or to a fixed fallback when there is none. Outside uses unsuffixed keys;
    /// other scenes suffix keys with the stored "Scene" number.
    /// </summary>
    void RosterStatus()
    {
        // An empty slot name makes the key just "Health", so its value is read from that shared
        // key.
        float _1 = ZPlayerPrefs.GetFloat(Slot1 + "Health");
        float _2 = ZPlayerPrefs.GetFloat(Slot2 + "Health");
        float _3 = ZPlayerPrefs.GetFloat(Slot3 + "Health");
        float _4 = ZPlayerPrefs.GetFloat(Slot4 + "Health");
        float _5 = ZPlayerPrefs.GetFloat(Slot5 + "Health");
        float _6 = ZPlayerPrefs.GetFloat(Slot6 + "Health");

        // Only the Outside scene uses the unsuffixed position keys that SavePosition writes.
        if (Loader.SceneName() == "Outside")
        {
           
            // PlayerPrefs.GetString returns an empty string for a missing key, so no center name
            // leaves t null.
            q = PlayerPrefs.GetString("LastCenter");
            if (!string.IsNullOrEmpty(q))
            {

                // GameObject.Find returns null when no active object has this name, and taking
                // .transform of it then throws.
                t = GameObject.Find(q).transform;
            }

            // The first empty slot decides how many slots are checked. Example: Slot1 and Slot2 at
            // -100 with Slot3 empty moves the player to the center, while Slot2 at 50 leaves the
            // saved position as it was.
            if (Slot2 == "")
            {
                if (_1 == -100)
                {
                    if (t != null)
                    {
                        PlayerPrefs.SetFloat("PlayerX", t.position.x);
                        PlayerPrefs.SetFloat("PlayerY", t.position.y);
                        PlayerPrefs.SetFloat("PlayerZ", t.position.z);
                    }
                    else
                    {
                        // Fallback used when no center object was found. It is written into the
                        // save keys, so it is also what the read-back below loads.
                        PlayerPrefs.SetFloat("PlayerX", 20f);
                        PlayerPrefs.SetFloat("PlayerY", 1.5f);
                        PlayerPrefs.SetFloat("PlayerZ", -30f);
                    }
                }
            }
            else if (Slot3 == "")
            {
                // This branch checks the stored center name q rather than t before reading t's
                // position.
                if (_1 == -100 && _2 == -100)
                {
                    if (!string.IsNullOrEmpty(q))
                    {
                        PlayerPrefs.SetFloat("PlayerX", t.position.x);
                        PlayerPrefs.SetFloat("PlayerY", t.position.y);
                        PlayerPrefs.SetFloat("PlayerZ", t.position.z);
                    }
                    else
                    {
                        PlayerPrefs.SetFloat("PlayerX", 20f);
                        PlayerPrefs.SetFloat("PlayerY", 1.5f);
                        PlayerPrefs.SetFloat("PlayerZ", -30f);
                    }
                }

            }
            else if (Slot4 == "")
            {
                if (_1 == -100 && _2 == -100 && _3 == -100)
                {
                    if (t != null)
                    {
                        PlayerPrefs.SetFloat("PlayerX", t.position.x);
                        PlayerPrefs.SetFloat("PlayerY", t.position.y);
                        PlayerPrefs.SetFloat("PlayerZ", t.position.z);
                    }
                    else
                    {
                        PlayerPrefs.SetFloat("PlayerX", 20f);
                        PlayerPrefs.SetFloat("PlayerY", 1.5f);
                        PlayerPrefs.SetFloat("PlayerZ", -30f);
                    }
                }

            }
            else if (Slot5 == "")
            {
                if (_1 == -100 && _2 == -100 && _3 == -100 && _4 == -100)
                {
                    if (t != null)
                    {
                        PlayerPrefs.SetFloat("PlayerX", t.position.x);
                        PlayerPrefs.SetFloat("PlayerY", t.position.y);
                        PlayerPrefs.SetFloat("PlayerZ", t.position.z);
                    }
                    else
                    {
                        PlayerPrefs.SetFloat("PlayerX", 20f);
                        PlayerPrefs.SetFloat("PlayerY", 1.5f);
                        PlayerPrefs.SetFloat("PlayerZ", -30f);
                    }
                }

            }
            else if (Slot6 == "")
            {
                if (_1 == -100 && _2 == -100 && _3 == -100 && _4 == -100 && _5 == -100)
                {
                    if (t != null)
                    {
                        PlayerPrefs.SetFloat("PlayerX", t.position.x);
                        PlayerPrefs.SetFloat("PlayerY", t.position.y);
                        PlayerPrefs.SetFloat("PlayerZ", t.position.z);
                    }
                    else
                    {
                        PlayerPrefs.SetFloat("PlayerX", 20f);
                        PlayerPrefs.SetFloat("PlayerY", 1.5f);
                        PlayerPrefs.SetFloat("PlayerZ", -30f);
                    }
                }

            }
            else
            {
                // All six slots are filled, so all six stored healths must be -100 to trigger the
                // move.
                if(_1 == -100 && _2 == -100 && _3 == -100 && _4 == -100 && _5 == -100 && _6 == -100)
                {
                    if(t != null)
                    {
                        PlayerPrefs.SetFloat("PlayerX", t.position.x);
                        PlayerPrefs.SetFloat("PlayerY", t.position.y);
                        PlayerPrefs.SetFloat("PlayerZ", t.position.z);
                    }
                    else
                    {
                        PlayerPrefs.SetFloat("PlayerX", 20f);
                        PlayerPrefs.SetFloat("PlayerY", 1.5f);
                        PlayerPrefs.SetFloat("PlayerZ", -30f);
                    }
                }

            }
            // Reads back either the position just written above or the last one SavePosition
            // stored. PlayerPrefs.GetFloat returns 0 for a missing key.
            float f1 = PlayerPrefs.GetFloat("PlayerX");
            float f2 = PlayerPrefs.GetFloat("PlayerY");
            float f3 = PlayerPrefs.GetFloat("PlayerZ");

            transform.position = new Vector3(f1, f2, f3);
        }
        else
        {
            // The stored scene number selects both the center key and the position keys. It has to
            // match the suffix SavePosition2 to SavePosition5 wrote for positions to carry over.
            int curScene = PlayerPrefs.GetInt("Scene");
            q = PlayerPrefs.GetString("LastCenter" + curScene);
            if (!string.IsNullOrEmpty(q))
            {

                t = GameObject.Find(q).transform;
            }

            if (Slot2 == "")
            {
                if (_1 == -100)
                {
                    if (t != null)
                    {
                        PlayerPrefs.SetFloat("PlayerX" + curScene, t.position.x);
                        PlayerPrefs.SetFloat("PlayerY" + curScene, t.position.y);
                        PlayerPrefs.SetFloat("PlayerZ" + curScene, t.position.z);
                    }
                    else
                    {
                        // Zeros are written as the fallback here, which the all-zero test below
                        // then replaces with a scene-specific start point.
                        PlayerPrefs.SetFloat("PlayerX" + curScene, 0);
                        PlayerPrefs.SetFloat("PlayerY" + curScene, 0);
                        PlayerPrefs.SetFloat("PlayerZ" + curScene, 0);
                    }
                }
            }
            else if (Slot3 == "")
            {
                if (_1 == -100 && _2 == -100)
                {
                    if (!string.IsNullOrEmpty(q))
                    {
                        PlayerPrefs.SetFloat("PlayerX" + curScene, t.position.x);
                        PlayerPrefs.SetFloat("PlayerY" + curScene, t.position.y);
                        PlayerPrefs.SetFloat("PlayerZ" + curScene, t.position.z);
                    }
                    else
                    {
                        PlayerPrefs.SetFloat("PlayerX" + curScene, 0);
                        PlayerPrefs.SetFloat("PlayerY" + curScene, 0);
                        PlayerPrefs.SetFloat("PlayerZ" + curScene, 0);
                    }
                }

            }
            else if (Slot4 == "")
            {
                if (_1 == -100 && _2 == -100 && _3 == -100)
                {
                    if (t != null)
                    {
                        PlayerPrefs.SetFloat("PlayerX" + curScene, t.position.x);
                        PlayerPrefs.SetFloat("PlayerY" + curScene, t.position.y);
                        PlayerPrefs.SetFloat("PlayerZ" + curScene, t.position.z);
                    }
                    else
                    {
                        PlayerPrefs.SetFloat("PlayerX" + curScene, 0);
                        PlayerPrefs.SetFloat("PlayerY" + curScene, 0);
                        PlayerPrefs.SetFloat("PlayerZ" + curScene, 0);
                    }
                }

            }
            else if (Slot5 == "")
            {
                if (_1 == -100 && _2 == -100 && _3 == -100 && _4 == -100)
                {
                    if (t != null)
                    {
                        PlayerPrefs.SetFloat("PlayerX" + curScene, t.position.x);
                        PlayerPrefs.SetFloat("PlayerY" + curScene, t.position.y);
                        PlayerPrefs.SetFloat("PlayerZ" + curScene, t.position.z);
                    }
                    else
                    {
                        PlayerPrefs.SetFloat("PlayerX" + curScene, 0);
                        PlayerPrefs.SetFloat("PlayerY" + curScene, 0);
                        PlayerPrefs.SetFloat("PlayerZ" + curScene, 0);
                    }
                }

            }
            else if (Slot6 == "")
            {
                if (_1 == -100 && _2 == -100 && _3 == -100 && _4 == -100 && _5 == -100)
                {
                    if (t != null)
                    {
                        PlayerPrefs.SetFloat("PlayerX" + curScene, t.position.x);
                        PlayerPrefs.SetFloat("PlayerY" + curScene, t.position.y);
                        PlayerPrefs.SetFloat("PlayerZ" + curScene, t.position.z);
                    }
                    else
                    {
                        PlayerPrefs.SetFloat("PlayerX" + curScene, 0);
                        PlayerPrefs.SetFloat("PlayerY" + curScene, 0);
                        PlayerPrefs.SetFloat("PlayerZ" + curScene, 0);
                    }
                }

            }
            else
            {
                if (_1 == -100 && _2 == -100 && _3 == -100 && _4 == -100 && _5 == -100 && _6 == -100)
                {
                    if (t != null)
                    {
                        PlayerPrefs.SetFloat("PlayerX" + curScene, t.position.x);
                        PlayerPrefs.SetFloat("PlayerY" + curScene, t.position.y);
                        PlayerPrefs.SetFloat("PlayerZ" + curScene, t.position.z);
                    }
                    else
                    {
                        PlayerPrefs.SetFloat("PlayerX" + curScene, 0);
                        PlayerPrefs.SetFloat("PlayerY" + curScene, 0);
                        PlayerPrefs.SetFloat("PlayerZ" + curScene, 0);
                    }
                }

            }
            float f1 = PlayerPrefs.GetFloat("PlayerX" + curScene);
            float f2 = PlayerPrefs.GetFloat("PlayerY" + curScene);
            float f3 = PlayerPrefs.GetFloat("PlayerZ" + curScene);

            // All three values at 0 means no saved position (or the zero fallback above). Scene
            // number 2 then starts at its own fixed point, and every other scene at the world
            // origin.
            if (f1 == 0 && f2 == 0 && f3 == 0)
            {
                if(curScene == 2)
                {
                    transform.position = new Vector3(310f, 13f, 870f);
                }
                else
                {
                    transform.position = Vector3.zero;
                }
                
            }
            else
            {
                transform.position = new Vector3(f1, f2, f3);
            }
                
        }

        

       
    }

    /// <summary>
    /// Ball factor for Chance. The four ball names map to 1, 1.5, 2 and 3, and any other string
    /// returns 0, which makes Chance return 0.
    /// </summary>
    float Ball(string b)
    {
        float g = 0;
        switch (b)
        {
            case "Pixel Ball":
                g = 1;
                break;
            case "Great Pixel Ball":
                g = 1.5f;
                break;
            case "Super Pixel Ball":
                g = 2f;
                break;
            case "Extreme Pixel Ball":
                g = 3f;
                break;
        }

        // A spelling that differs from the case labels gives 0 and so a guaranteed escape; the
        // strings in ThrowBall have to match these labels exactly.
        return g;
    }
    /// <summary>
    /// Capture rate for the current enemy, from 3 up to 255. Any name not listed, including an
    /// empty one, returns 0, and Chance then always returns 0.
    /// </summary>
    int Rate()
    {
        int p = 0;

        // Keys must match the species strings used by the Check methods exactly. The table also
        // holds names that no Check method can activate.
        switch (ML.CurrentEnemyPokemon)
        {
            case "Bulbasaur":
                p = 45;
                break;
            case "Ivysaur":
                p = 45;
                break;
            case "Venusaur":
                p = 45;
                break;
            case "Charmander":
                p = 45;
                break;
            case "Charmeleon":
                p = 45;
                break;
            case "Charizard":
                p = 45;
                break;
            case "Squirtle":
                p = 45;
                break;
            case "Wartortle":
                p = 45;
                break;
            case "Blastoise":
                p = 45;
                break;
            case "Caterpie":
                // Example: the top rate of 255 with ball factor 3 reaches the instant-capture
                // result of 255 at full health. A rate of 45 cannot reach it even at 1 health,
                // since 298 × 45 × 3 / 300 is about 134.
                p = 255;
                break;
            case "Metapod":
                p = 120;
                break;
            case "Butterfree":
                p = 45;
                break;
            case "Weedle":
                p = 255;
                break;
            case "Kakuna":
                p = 120;
                break;
            case "Beedrill":
                p = 45;
                break;
            case "Pidgey":
                p = 255;
                break;
            case "Pidgeotto":
                p = 120;
                break;
            case "Pidgeot":
                p = 45;
                break;
            case "Rattata":
                p = 255;
                break;
            case "Raticate":
                p = 127;
                break;
            case "Spearow":
                p = 255;
                break;
            case "Fearow":
                p = 90;
                break;
            case "Ekans":
                p = 255;
                break;
            case "Arbok":
                p = 90;
                break;
            case "Pikachu":
                p = 190;
                break;
            case "Raichu":
                p = 75;
                break;
            case "Sandshrew":
                p = 255;
                break;
            case "Sandslash":
                p = 90;
                break;
            case "Nidoran":
                p = 235;
                break;
            case "Nidorina":
                p = 120;
                break;
            case "Nidoqueen":
                p = 45;
                break;
            case "Nidoran_m":
                p = 235;
                break;
            case "Nidorino":
                p = 120;
                break;
            case "Nidoking":
                p = 45;
                break;
            case "Clefairy":
                p = 150;
                break;
            case "Clefable":
                p = 25;
                break;
            case "Vulpix":
                p = 190;
                break;
            case "Ninetales":
                p = 75;
                break;
            case "Jigglypuff":
                p = 170;
                break;
            case "Wigglytuff":
                p = 50;
                break;
            case "Zubat":
                p = 255;
                break;
            case "Golbat":
                p = 90;
                break;
            case "Oddish":
                p = 255;
                break;
            case "Gloom":
                p = 120;
                break;
            case "Vileplume":
                p = 45;
                break;
            case "Paras":
                p = 190;
                break;
            case "Parasect":
                p = 75;
                break;
            case "Venonat":
                p = 190;
                break;
            case "Venomoth":
                p = 75;
                break;
            case "Diglett":
                p = 255;
                break;
            case "Dugtrio":
                p = 50;
                break;
            case "Meowth":
                p = 255;
                break;
            case "Persian":
                p = 90;
                break;
            case "Psyduck":
                p = 190;
                break;
            case "Golduck":
                p = 75;
                break;
            case "Mankey":
                p = 190;
                break;
            case "Primeape":
                p = 75;
                break;
            case "Growlithe":
                p = 190;
                break;
            case "Arcanine":
                p = 75;
                break;
            case "Poliwag":
                p = 255;
                break;
            case "Poliwhirl":
                p = 120;
                break;
            case "Poliwrath":
                p = 45;
                break;
            case "Abra":
                p = 200;
                break;
            case "Kadabra":
                p = 100;
                break;
            case "Alakazam":
                p = 50;
                break;
            case "Machop":
                p = 180;
                break;
            case "Machoke":
                p = 90;
                break;
            case "Machamp":
                p = 45;
                break;
            case "Bellsprout":
                p = 255;
                break;
            case "Weepinbell":
                p = 120;
                break;
            case "Victreebel":
                p = 45;
                break;
            case "Tentacool":
                p = 190;
                break;
            case "Tentacruel":
                p = 60;
                break;
            case "Geodude":
                p = 255;
                break;
            case "Graveler":
                p = 120;
                break;
            case "Golem":
                p = 45;
                break;
            case "Ponyta":
                p = 190;
                break;
            case "Rapidash":
                p = 60;
                break;
            case "Slowpoke":
                p = 190;
                break;
            case "Slowbro":
                p = 75;
                break;
            case "Magnemite":
                p = 190;
                break;
            case "Magnetron":
                p = 60;
                break;
            case "Farfetch'd":
                p = 45;
                break;
            case "Doduo":
                p = 190;
                break;
            case "Dodrio":
                p = 45;
                break;
            case "Seel":
                p = 190;
                break;
            case "Dewgong":
                p = 75;
                break;
            case "Grimer":
                p = 190;
                break;
            case "Muk":
                p = 75;
                break;
            case "Shellder":
                p = 190;
                break;
            case "Cloyster":
                p = 60;
                break;
            case "Gastly":
                p = 190;
                break;
            case "Hunter":
                p = 90;
                break;
            case "Gengar":
                p = 45;
                break;
            case "Onix":
                p = 45;
                break;
            case "Drowzee":
                p = 190;
                break;
            case "Hypno":
                p = 75;
                break;
            case "Krabby":
                p = 225;
                break;
            case "Kingler":
                p = 60;
                break;
            case "Voltorb":
                p = 190;
                break;
            case "Electrode":
                p = 60;
                break;
            case "Exeggcute":
                p = 90;
                break;
            case "Exeggutor":
                p = 45;
                break;
            case "Cubone":
                p = 190;
                break;
            case "Marowak":
                p = 75;
                break;
            case "Hitmonlee":
                p = 45;
                break;
            case "Hitmonchan":
                p = 45;
                break;
            case "Lickitung":
                p = 45;
                break;
            case "Koffing":
                p = 190;
                break;
            case "Weezing":
                p = 60;
                break;
            case "Rhyhorn":
                p = 120;
                break;
            case "Rhydon":
                p = 60;
                break;
            case "Chansey":
                p = 30;
                break;
            case "Tangela":
                p = 45;
                break;
            case "Kangaskhan":
                p = 45;
                break;
            case "Horsea":
                p = 225;
                break;
            case "Seadra":
                p = 75;
                break;
            case "Goldeen":
                p = 225;
                break;
            case "Seaking":
                p = 60;
                break;
            case "Staryu":
                p = 225;
                break;
            case "Starmie":
                p = 60;
                break;
            case "MrMime":
                p = 45;
                break;
            case "Scyther":
                p = 45;
                break;
            case "Jynx":
                p = 45;
                break;
            case "Electabuzz":
                p = 45;
                break;
            case "Magmar":
                p = 45;
                break;
            case "Pinsir":
                p = 45;
                break;
            case "Tauros":
                p = 45;
                break;
            case "Magikarp":
                p = 255;
                break;
            case "Gyarados":
                p = 45;
                break;
            case "Lapras":
                p = 45;
                break;
            case "Ditto":
                p = 35;
                break;
            case "Eevee":
                p = 45;
                break;
            case "Vaporeon":
                p = 45;
                break;
            case "Joltean":
                p = 45;
                break;
            case "Flareon":
                p = 45;
                break;
            case "Porygon":
                p = 45;
                break;
            case "Omanyte":
                p = 45;
                break;
            case "Omastar":
                p = 45;
                break;
            case "Kabuto":
                p = 45;
                break;
            case "Kabutops":
                p = 45;
                break;
            case "Aerodactyl":
                p = 45;
                break;
            case "Snorlax":
                p = 25;
                break;
            case "Articuno":
                // The smallest rates, 3 and 5, give a tiny a: at full health with ball factor 1 it
                // is 100 × 3 / 300 = 1, so shake is about 16384, which gives roughly a 0.4 percent
                // chance.
                p = 3;
                break;
            case "Zapdos":
                p = 3;
                break;
            case "Moltres":
                p = 3;
                break;
            case "Dratini":
                p = 45;
                break;
            case "Dragonair":
                p = 45;
                break;
            case "Dragonite":
                p = 45;
                break;
            case "Mewtwo":
                p = 3;
                break;
            case "Mew":
                p = 5;
                break;
            case "Lugia":
                p = 3;
                break;
            case "HoOh":
                p = 3;
                break;
            case "Deoxys":
                p = 3;
                break;


        }
        return p;
    }
}
