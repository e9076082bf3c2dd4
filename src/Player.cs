/*
 * Holds the player's six party slot names and current pick, mirrors slot changes into ZPlayerPrefs
 * under "Slot1" to "Slot6", and switches between the world view and the battle view. Start loads
 * the slot names, so before it runs they hold whatever the inspector set. ChangeCurrentPokemon
 * stores the chosen object's CurrentHealth in E.cH and its Pokemon component in
 * currentPokemonClass.
 */
using UnityEngine;

public class Player : MonoBehaviour {

    MoveExecuter E;


    public GameObject BattlePanel;
    public GameObject cam;
    public GameObject battle_cam;
    [HideInInspector] public GameObject currentPokemonGO;

    public Pokemon currentPokemonClass;


    public BattlePanel bp;
    FirstPersonController FP;

    public float myCurrent_damage;

    public string Slot1;
    public string Slot2;
    public string Slot3;
    public string Slot4;
    public string Slot5;
    public string Slot6;

    public string currentPokemon;

    void Awake()
    {
        E = FindObjectOfType<MoveExecuter>();
    }

	// Use this for initialization
	void Start () {

        Slot1 = ZPlayerPrefs.GetString("Slot1");
        Slot2 = ZPlayerPrefs.GetString("Slot2");
        Slot3 = ZPlayerPrefs.GetString("Slot3");
        Slot4 = ZPlayerPrefs.GetString("Slot4");
        Slot5 = ZPlayerPrefs.GetString("Slot5");
        Slot6 = ZPlayerPrefs.GetString("Slot6");

        FP = GetComponent<FirstPersonController>();
    }
	
    /// <summary>
    /// Writes the name to both saved data and the matching field. Slot numbers outside 1–6 change
    /// nothing, and although each if is tested separately, at most one can match.
    /// </summary>
    public void RecievePokemon(int slot, string name)
    {
        if(slot == 1) {
            ZPlayerPrefs.SetString("Slot1", name);
            Slot1 = name;
        }
        if (slot == 2) {
            ZPlayerPrefs.SetString("Slot2", name);
            Slot2 = name;
        }

        if (slot == 3) {
            ZPlayerPrefs.SetString("Slot3", name);
            Slot3 = name;
        }

        if (slot == 4) {
            ZPlayerPrefs.SetString("Slot4", name);
            Slot4 = name;
        }

        if (slot == 5) {
            ZPlayerPrefs.SetString("Slot5", name);
            Slot5 = name;
        }

        if (slot == 6) {
            ZPlayerPrefs.SetString("Slot6", name);
            Slot6 = name;
        }
    }

    public void Battle()
    {
        // The Player tag is removed for the battle and restored by ReturnFromBattle, and the
        // camera and controller toggles in the two methods mirror each other.
        tag = "Untagged";

        cam.SetActive(false);
        battle_cam.SetActive(true);
        FP.enabled = false;
    }

    public void ReturnFromBattle()
    {
        tag = "Player";
        FP.enabled = true;
        BattlePanel.SetActive(false);
        cam.SetActive(true);
        battle_cam.SetActive(false);

        bp.enemybar.gameObject.SetActive(false);
        bp.bar.gameObject.SetActive(false);
    }

    public void ChangeCurrentPokemon(string n, GameObject go)
    {
        currentPokemon = n;
        currentPokemonGO = go;
        E.cH = go.GetComponent<CurrentHealth>();
        Pokemon p = currentPokemonClass = go.GetComponent<Pokemon>();
        CheckStats(p);
    }

    public void Exceptionn()
    {
        ZPlayerPrefs.SetInt(Slot1 + "Level", 6);
        ZPlayerPrefs.SetFloat(Slot1 + "Health", currentPokemonClass.maxHealth);
    }

    void CheckStats(Pokemon p)
    {
        // Sets a fixed 7, whatever Pokemon is passed in.
        myCurrent_damage = 7;
    }

}
