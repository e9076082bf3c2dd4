/*
 * Sets up an enemy's combat stats and health. Awake records the scene name and finds one of two
 * helpers. In "Multicraft" it finds BattleMoveList and EnemyData; in any other scene it finds One.
 * SetStats is the entry point: it stores attack and defense, then sends health through SetHealth
 * or SetHealth_Battle depending on that scene name, so Awake must run before it.
 */
using SIS;
using UnityEngine;
using UnityEngine.SceneManagement;

public class EnemyPokemon : MonoBehaviour {

    One ml;
    BattleMoveList ML;
    EnemyData ED;

    [HideInInspector]
    public CurrentHealth CH;

    Executer E;

    string sceneName;
    public string thisName;
    public float Damage, Defense, Attack;
    public int Level;
    public float maxHealth;

    void Awake() {

        sceneName = Loader.SceneName();
        thisName = transform.name;

        CH = GetComponent<CurrentHealth>();

        // Only one branch runs, so the other scene's references stay null; SetHealth and
        // SetHealth_Battle each use only their own branch's references.
        if (sceneName != "Multicraft")
            ml = FindObjectOfType<One>();
        else{
            ML = FindObjectOfType<BattleMoveList>();
            ED = FindObjectOfType<EnemyData>();
        }

        // An unset Damage of 0 defaults to 5, so DamageReturn never gives 0 after Awake.
        if (Damage == 0)
            Damage = 5; //set startdamage if 0
    }

    /// <summary>
    /// Sets both max and current health to d, so the enemy starts full. The displayed stat is
    /// updated only in scenes "1" and "3"; in other scenes only CurrentHealth changes.
    /// </summary>
    public void SetHealth(float d) {

        if (CH == null)
        {
            // This recovers CH if SetHealth is called before Awake has assigned it.
            print("ch missing, d = " + d); CH = GetComponent<CurrentHealth>();
        }

        maxHealth = d;

        CH.maxHealth = d;
        CH.currentHealth = d;

        if (sceneName == "1")
            ml.Stat_.CH_E(d);

        if (sceneName == "3")
            FindObjectOfType<MoveList>().Stat_.CH_E(d);

    }

    /// <summary>
    /// Copies health from whichever of the six EnemyData slots holds the current enemy. Example: a
    /// match on TrainerSlot3 gives max MaxHealth3 and current Health3, which can be below max. If
    /// nothing matches, nothing changes; if several slots match, the last one wins.
    /// </summary>
    public void SetHealth_Battle() {

        if (ML.CurrentEnemyPokemon == ED.TrainerSlot1)
        {
            maxHealth = ED.MaxHealth1;

            CH.maxHealth = ED.MaxHealth1;
            CH.currentHealth = ED.Health1;
            ML.Stat_.CH_CURRENT_E(ED.Health1, ED.MaxHealth1);
        }

        if (ML.CurrentEnemyPokemon == ED.TrainerSlot2)
        {
            maxHealth = ED.MaxHealth2;

            CH.maxHealth = ED.MaxHealth2;
            CH.currentHealth = ED.Health2;
            ML.Stat_.CH_CURRENT_E(ED.Health2, ED.MaxHealth2);
        }

        if (ML.CurrentEnemyPokemon == ED.TrainerSlot3)
        {
            maxHealth = ED.MaxHealth3;

            CH.maxHealth = ED.MaxHealth3;
            CH.currentHealth = ED.Health3;
            ML.Stat_.CH_CURRENT_E(ED.Health3, ED.MaxHealth3);
        }

        if (ML.CurrentEnemyPokemon == ED.TrainerSlot4)
        {
            maxHealth = ED.MaxHealth4;

            CH.maxHealth = ED.MaxHealth4;
            CH.currentHealth = ED.Health4;
            ML.Stat_.CH_CURRENT_E(ED.Health4, ED.MaxHealth4);
        }

        if (ML.CurrentEnemyPokemon == ED.TrainerSlot5)
        {
            maxHealth = ED.MaxHealth5;

            CH.maxHealth = ED.MaxHealth5;
            CH.currentHealth = ED.Health5;
            ML.Stat_.CH_CURRENT_E(ED.Health5, ED.MaxHealth5);
        }

        if (ML.CurrentEnemyPokemon == ED.TrainerSlot6)
        {
            maxHealth = ED.MaxHealth6;

            CH.maxHealth = ED.MaxHealth6;
            CH.currentHealth = ED.Health6;
            ML.Stat_.CH_CURRENT_E(ED.Health6, ED.MaxHealth6);
        }

    }

    public int LevelReturn() {

        return Level;
    }

    public float DamageReturn() {

        return Damage;
    }

    public void SetStats(float a, float d, float h) {

        Attack = a;
        Defense = d;

        // In "Multicraft" the h argument is ignored and health comes from EnemyData.
        if (sceneName != "Multicraft")
            SetHealth(h);
        else
            SetHealth_Battle();

    }

}
