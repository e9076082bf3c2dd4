/*
 * Holds one creature's level, XP and battle stats, saving level, XP and health under keys prefixed
 * with the object's name. Awake loads the level and asks PokemonStats for stats by sending it a
 * message named after the object. AddXP drives LevelUp, which sends Grow to the object's other
 * components so they can unlock moves.
 */
using UnityEngine;

public class Pokemon : MonoBehaviour
{
    // DECLARATIONS
    Manager M;
    CurrentHealth CH;
    BattlePanel_Story bp;
    BattlePanel_ BP;

    // STATS
    public string thisName;
    public float Defense, Attack, curXP, maxXP, maxHealth;
    public int Level;
    public BattlePokemon Type;
    public bool leveledUp;
    public enum BattlePokemon
    {
        Fire,
        Water,
        Physic,
        Grass,
        Ground,
        Rock,
        Fighting,
        Flying,
        Dark,
        Ghost,
        Ice,
        Normal,
        Dragon,
        Poison,
        Bug,
        Metal,
        Electric,
    };
    string sceneName;

    // Use this for initialization
    void Awake()
    {
        leveledUp = false;
        sceneName = Loader.SceneName();
        thisName = transform.name;
        CH = GetComponent<CurrentHealth>();

        Level = ZPlayerPrefs.GetInt(thisName + "Level");
        // A stored level of 0 counts as unsaved, so new creatures start at level 5.
        if (Level == 0)
        {
            Level = 5;
            ZPlayerPrefs.SetInt(thisName + "Level", Level);
        }
        PokemonStats.instance.SendMessage(thisName + "Stats", this);// give Stats to PokemonStats
    }

    public void AddXP(float amt)
    {
        curXP += amt;
        ZPlayerPrefs.SetFloat(thisName + "CURXP", curXP);
        // Surplus XP is dropped: with curXP 90 and maxXP 100, AddXP(30) levels up and resets curXP
        // to 0, losing the extra 20.
        if (curXP >= maxXP)
            LevelUp(thisName);
    }
    public void LevelUp(string pokemonName)
    {
        leveledUp = true;
        Level++;
        ZPlayerPrefs.SetInt(pokemonName + "Level", Level);
        curXP = 0;
        maxXP = PokemonStats.MaxXp(Level);
        ZPlayerPrefs.SetFloat(thisName + "CURXP", curXP);
        // Grow receives the already incremented level, so a move unlocked at level 11 appears on
        // the call where Level becomes 11.
        this.SendMessage("Grow", Level);
    }
    public int LevelReturn()
    {
        return Level;
    }
    public void SetHealth(float d)
    {
        float t = ZPlayerPrefs.GetFloat(transform.name + "Health");
        maxHealth = d;
        CH.maxHealth = d;
        // A saved health of 0 is taken as nothing stored, so the creature starts at full health d.
        if (t == 0)
            t = d;
        sceneName = Loader.SceneName();
        if (sceneName == "1")
        {
            FindObjectOfType<One>().Stat_.CH_CURRENT(t, maxHealth);
        }
        else if (sceneName == "3")
        {
            FindObjectOfType<MoveList>().Stat_.CH_CURRENT(t, maxHealth);
        }
    }
    public bool LeveledUp()
    {
        return leveledUp;
    }
    public void SetStats(float a, float d, float h)
    {
        Attack = a;
        Defense = d;
        SetHealth(h);
    }

}
