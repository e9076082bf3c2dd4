using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Battle statistics for every species, kept across scene loads. Creatures ask for their stats by
/// message: a player creature sends "&lt;Name&gt;Stats" with its Pokemon component (Pokemon.Awake) and
/// a battle sends "X&lt;Name&gt;Stats" with the opponent's EnemyPokemon component, so each species
/// that can be sent needs a method of exactly that name here. All of them read one table of base
/// statistics and the usual level formulas. instance points to the most recently woken copy.
/// </summary>
public class PokemonStats : MonoBehaviour
{
    public static PokemonStats instance;

    /// <summary>
    /// The published base HP, Attack and Defense of each species (current figures), in that order.
    /// Keys are the names exactly as the code writes them. "Nidoran" is the female line, since it
    /// evolves into Nidorina. Golbat and Primeape reach only MaxHealth: they are the next forms of
    /// Zubat and Mankey in the evolution wizard and have no battle model of their own.
    /// </summary>
    static readonly Dictionary<string, int[]> BaseStats = new Dictionary<string, int[]>
    {
        { "Bulbasaur", new[] { 45, 49, 49 } },
        { "Ivysaur", new[] { 60, 62, 63 } },
        { "Venusaur", new[] { 80, 82, 83 } },
        { "Charmander", new[] { 39, 52, 43 } },
        { "Charmeleon", new[] { 58, 64, 58 } },
        { "Charizard", new[] { 78, 84, 78 } },
        { "Squirtle", new[] { 44, 48, 65 } },
        { "Wartortle", new[] { 59, 63, 80 } },
        { "Blastoise", new[] { 79, 83, 100 } },
        { "Caterpie", new[] { 45, 30, 35 } },
        { "Metapod", new[] { 50, 20, 55 } },
        { "Butterfree", new[] { 60, 45, 50 } },
        { "Weedle", new[] { 40, 35, 30 } },
        { "Beedrill", new[] { 65, 90, 40 } },
        { "Pidgey", new[] { 40, 45, 40 } },
        { "Pidgeotto", new[] { 63, 60, 55 } },
        { "Pidgeot", new[] { 83, 80, 75 } },
        { "Rattata", new[] { 30, 56, 35 } },
        { "Raticate", new[] { 55, 81, 60 } },
        { "Spearow", new[] { 40, 60, 30 } },
        { "Fearow", new[] { 65, 90, 65 } },
        { "Ekans", new[] { 35, 60, 44 } },
        { "Arbok", new[] { 60, 95, 69 } },
        { "Pikachu", new[] { 35, 55, 40 } },
        { "Nidoran", new[] { 55, 47, 52 } },
        { "Nidorina", new[] { 70, 62, 67 } },
        { "Nidoqueen", new[] { 90, 92, 87 } },
        { "Jigglypuff", new[] { 115, 45, 20 } },
        { "Zubat", new[] { 40, 45, 35 } },
        { "Golbat", new[] { 75, 80, 70 } },
        { "Oddish", new[] { 45, 50, 55 } },
        { "Paras", new[] { 35, 70, 55 } },
        { "Meowth", new[] { 40, 45, 35 } },
        { "Mankey", new[] { 40, 80, 35 } },
        { "Primeape", new[] { 65, 105, 60 } },
        { "Growlithe", new[] { 55, 70, 45 } },
        { "Poliwag", new[] { 40, 50, 40 } },
        { "Abra", new[] { 25, 20, 15 } },
        { "Machop", new[] { 70, 80, 50 } },
        { "Bellsprout", new[] { 50, 75, 35 } },
        { "Geodude", new[] { 40, 80, 100 } },
        { "Graveler", new[] { 55, 95, 115 } },
        { "Slowpoke", new[] { 90, 65, 65 } },
        { "Grimer", new[] { 80, 80, 50 } },
        { "Gastly", new[] { 30, 35, 30 } },
        { "Onix", new[] { 35, 45, 160 } },
        { "Voltorb", new[] { 40, 30, 50 } },
        { "Exeggcute", new[] { 60, 40, 80 } },
        { "Cubone", new[] { 50, 50, 95 } },
        { "Horsea", new[] { 30, 40, 70 } },
        { "Staryu", new[] { 30, 45, 55 } },
        { "Starmie", new[] { 60, 75, 85 } },
    };

    private void Awake()
    {
        DontDestroyOnLoad(gameObject);
        instance = this;
    }

    /// <summary>
    /// Called first in the episodes' Awake: back to normal game speed.
    /// </summary>
    public void A()
    {
        Time.timeScale = 1f;
    }

    /// <summary>
    /// The tutorials' Space key: normal speed becomes double speed, any other speed (double, or a
    /// pause at 0) becomes normal speed, as the inline toggles in One.cs and NewAnim.cs do.
    /// </summary>
    public static void FastForwardToggle()
    {
        if (Time.timeScale == 1f)
            Time.timeScale = 2f;
        else
            Time.timeScale = 1f;
    }

    /// <summary>
    /// Maximum health of a species at a level, the same figure the stats messages give. Callers
    /// pass a party slot's name and its stored "&lt;name&gt;Level". An empty slot ("") or any
    /// other name missing from the table gives 0: there is no creature, and a stored health of 0
    /// already means "unsaved" to Pokemon.SetHealth. A stored level of 0 means never saved, which
    /// Pokemon.Awake turns into level 5, so it counts as 5 here too.
    /// </summary>
    public static float MaxHealth(string name, int level)
    {
        int[] b;
        if (string.IsNullOrEmpty(name) || !BaseStats.TryGetValue(name, out b))
        {
            if (!string.IsNullOrEmpty(name))
                Debug.LogWarning("PokemonStats has no base stats for " + name);
            return 0f;
        }
        if (level <= 0)
            level = 5;
        return Hp(b[0], level);
    }

    /// <summary>
    /// Experience needed to go from level to level + 1. Pokemon.LevelUp resets curXP to 0, so this
    /// is one step of the "medium fast" curve, where reaching level n takes n^3 in total:
    /// (level + 1)^3 - level^3. Level 5 needs 91, about three wins over a level 5 wild creature
    /// (floor(5 * 55 / 7) = 39 for a Pidgey).
    /// </summary>
    public static float MaxXp(int level)
    {
        return (level + 1) * (level + 1) * (level + 1) - level * level * level;
    }

    /// <summary>
    /// HP = floor(2 * base * level / 100) + level + 10.
    /// </summary>
    static int Hp(int baseHp, int level)
    {
        return 2 * baseHp * level / 100 + level + 10;
    }

    /// <summary>
    /// Attack or Defense = floor(2 * base * level / 100) + 5.
    /// </summary>
    static int Other(int baseStat, int level)
    {
        return 2 * baseStat * level / 100 + 5;
    }

    /// <summary>
    /// Gives a player creature its stats for its level. It also sets the experience for the next
    /// level and restores the experience saved under "&lt;name&gt;CURXP" by Pokemon.AddXP, which
    /// Pokemon itself never reads back.
    /// </summary>
    void Give(string name, Pokemon p)
    {
        int[] b = BaseStats[name];
        p.maxXP = MaxXp(p.Level);
        p.curXP = ZPlayerPrefs.GetFloat(p.thisName + "CURXP");
        p.SetStats(Other(b[1], p.Level), Other(b[2], p.Level), Hp(b[0], p.Level));
    }

    /// <summary>
    /// Gives an opponent its stats for the level the battle set on it just before the message.
    /// </summary>
    void Give(string name, EnemyPokemon e)
    {
        int[] b = BaseStats[name];
        e.SetStats(Other(b[1], e.Level), Other(b[2], e.Level), Hp(b[0], e.Level));
    }

    // PLAYER CREATURES: sent by Pokemon.Awake as thisName + "Stats".
    void BulbasaurStats(Pokemon p) { Give("Bulbasaur", p); }
    void IvysaurStats(Pokemon p) { Give("Ivysaur", p); }
    void VenusaurStats(Pokemon p) { Give("Venusaur", p); }
    void CharmanderStats(Pokemon p) { Give("Charmander", p); }
    void CharmeleonStats(Pokemon p) { Give("Charmeleon", p); }
    void CharizardStats(Pokemon p) { Give("Charizard", p); }
    void SquirtleStats(Pokemon p) { Give("Squirtle", p); }
    void WartortleStats(Pokemon p) { Give("Wartortle", p); }
    void BlastoiseStats(Pokemon p) { Give("Blastoise", p); }
    void CaterpieStats(Pokemon p) { Give("Caterpie", p); }
    void MetapodStats(Pokemon p) { Give("Metapod", p); }
    void ButterfreeStats(Pokemon p) { Give("Butterfree", p); }
    void PidgeyStats(Pokemon p) { Give("Pidgey", p); }
    void PidgeottoStats(Pokemon p) { Give("Pidgeotto", p); }
    void PidgeotStats(Pokemon p) { Give("Pidgeot", p); }
    void RattataStats(Pokemon p) { Give("Rattata", p); }
    void RaticateStats(Pokemon p) { Give("Raticate", p); }
    void SpearowStats(Pokemon p) { Give("Spearow", p); }
    void FearowStats(Pokemon p) { Give("Fearow", p); }
    void EkansStats(Pokemon p) { Give("Ekans", p); }
    void ArbokStats(Pokemon p) { Give("Arbok", p); }
    void PikachuStats(Pokemon p) { Give("Pikachu", p); }
    void NidoranStats(Pokemon p) { Give("Nidoran", p); }
    void NidorinaStats(Pokemon p) { Give("Nidorina", p); }
    void NidoqueenStats(Pokemon p) { Give("Nidoqueen", p); }
    void JigglypuffStats(Pokemon p) { Give("Jigglypuff", p); }
    void ZubatStats(Pokemon p) { Give("Zubat", p); }
    void ParasStats(Pokemon p) { Give("Paras", p); }
    void MeowthStats(Pokemon p) { Give("Meowth", p); }
    void MankeyStats(Pokemon p) { Give("Mankey", p); }
    void GrowlitheStats(Pokemon p) { Give("Growlithe", p); }
    void AbraStats(Pokemon p) { Give("Abra", p); }
    void MachopStats(Pokemon p) { Give("Machop", p); }
    void GeodudeStats(Pokemon p) { Give("Geodude", p); }
    void GravelerStats(Pokemon p) { Give("Graveler", p); }
    void GastlyStats(Pokemon p) { Give("Gastly", p); }
    void OnixStats(Pokemon p) { Give("Onix", p); }
    void CuboneStats(Pokemon p) { Give("Cubone", p); }
    void OddishStats(Pokemon p) { Give("Oddish", p); }
    void GrimerStats(Pokemon p) { Give("Grimer", p); }
    void VoltorbStats(Pokemon p) { Give("Voltorb", p); }
    void ExeggcuteStats(Pokemon p) { Give("Exeggcute", p); }
    void PoliwagStats(Pokemon p) { Give("Poliwag", p); }

    // OPPONENTS: sent by the battle scripts as "X" + CurrentEnemyPokemon + "Stats".
    void XBulbasaurStats(EnemyPokemon e) { Give("Bulbasaur", e); }
    void XIvysaurStats(EnemyPokemon e) { Give("Ivysaur", e); }
    void XVenusaurStats(EnemyPokemon e) { Give("Venusaur", e); }
    void XCharmanderStats(EnemyPokemon e) { Give("Charmander", e); }
    void XCharmeleonStats(EnemyPokemon e) { Give("Charmeleon", e); }
    void XCharizardStats(EnemyPokemon e) { Give("Charizard", e); }
    void XSquirtleStats(EnemyPokemon e) { Give("Squirtle", e); }
    void XWartortleStats(EnemyPokemon e) { Give("Wartortle", e); }
    void XBlastoiseStats(EnemyPokemon e) { Give("Blastoise", e); }
    void XCaterpieStats(EnemyPokemon e) { Give("Caterpie", e); }
    void XMetapodStats(EnemyPokemon e) { Give("Metapod", e); }
    void XButterfreeStats(EnemyPokemon e) { Give("Butterfree", e); }
    void XWeedleStats(EnemyPokemon e) { Give("Weedle", e); }
    void XBeedrillStats(EnemyPokemon e) { Give("Beedrill", e); }
    void XPidgeyStats(EnemyPokemon e) { Give("Pidgey", e); }
    void XPidgeottoStats(EnemyPokemon e) { Give("Pidgeotto", e); }
    void XPidgeotStats(EnemyPokemon e) { Give("Pidgeot", e); }
    void XRattataStats(EnemyPokemon e) { Give("Rattata", e); }
    void XRaticateStats(EnemyPokemon e) { Give("Raticate", e); }
    void XSpearowStats(EnemyPokemon e) { Give("Spearow", e); }
    void XFearowStats(EnemyPokemon e) { Give("Fearow", e); }
    void XEkansStats(EnemyPokemon e) { Give("Ekans", e); }
    void XArbokStats(EnemyPokemon e) { Give("Arbok", e); }
    void XPikachuStats(EnemyPokemon e) { Give("Pikachu", e); }
    void XNidoranStats(EnemyPokemon e) { Give("Nidoran", e); }
    void XNidorinaStats(EnemyPokemon e) { Give("Nidorina", e); }
    void XNidoqueenStats(EnemyPokemon e) { Give("Nidoqueen", e); }
    void XJigglypuffStats(EnemyPokemon e) { Give("Jigglypuff", e); }
    void XZubatStats(EnemyPokemon e) { Give("Zubat", e); }
    void XOddishStats(EnemyPokemon e) { Give("Oddish", e); }
    void XParasStats(EnemyPokemon e) { Give("Paras", e); }
    void XMeowthStats(EnemyPokemon e) { Give("Meowth", e); }
    void XMankeyStats(EnemyPokemon e) { Give("Mankey", e); }
    void XGrowlitheStats(EnemyPokemon e) { Give("Growlithe", e); }
    void XPoliwagStats(EnemyPokemon e) { Give("Poliwag", e); }
    void XAbraStats(EnemyPokemon e) { Give("Abra", e); }
    void XMachopStats(EnemyPokemon e) { Give("Machop", e); }
    void XBellsproutStats(EnemyPokemon e) { Give("Bellsprout", e); }
    void XGeodudeStats(EnemyPokemon e) { Give("Geodude", e); }
    void XGravelerStats(EnemyPokemon e) { Give("Graveler", e); }
    void XSlowpokeStats(EnemyPokemon e) { Give("Slowpoke", e); }
    void XGrimerStats(EnemyPokemon e) { Give("Grimer", e); }
    void XGastlyStats(EnemyPokemon e) { Give("Gastly", e); }
    void XOnixStats(EnemyPokemon e) { Give("Onix", e); }
    void XVoltorbStats(EnemyPokemon e) { Give("Voltorb", e); }
    void XExeggcuteStats(EnemyPokemon e) { Give("Exeggcute", e); }
    void XCuboneStats(EnemyPokemon e) { Give("Cubone", e); }
    void XHorseaStats(EnemyPokemon e) { Give("Horsea", e); }
    void XStaryuStats(EnemyPokemon e) { Give("Staryu", e); }
    void XStarmieStats(EnemyPokemon e) { Give("Starmie", e); }
}
