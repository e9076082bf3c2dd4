/*
 * Marks a wild-encounter zone for the player. While the player stays inside with encounters
 * allowed, each physics step either uses up repel time or draws a random species and level from
 * this zone and counts down encounterTime.
 */
using UnityEngine;

public class WildPokemonTrigger : MonoBehaviour {

    private Player_Story p;
    private MoveList_Story ml;
    public Player_Story.BiomeType bT;
    public string[] PossiblePokemon;
    public int lowestPossibleLevel, highestPossibleLevel;

	// Use this for initialization
	void Start () {
        p = FindObjectOfType<Player_Story>();
        ml = FindObjectOfType<MoveList_Story>();
	}

    private void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            // Cleared again in OnTriggerExit, so the flag is true only while the player is inside.
            p.wildPokemonBattle = true;
        }
    }

    private void OnTriggerStay(Collider col)
    {
        if (col.tag == "Player")
        {
            if (p.canEncounter)
            {
                // While repel lasts, encounterTime is held at 7, so the countdown restarts only
                // after RepelTime reaches 0.
                if (p.RepelTime > 0f)
                {
                    p.RepelTime -= Time.deltaTime;
                    p.encounterTime = 7;
                }

                else
                {
                    // PossiblePokemon needs at least one entry. A new species and level are drawn
                    // on every stay call, overwriting the previous draw.
                    string pokemon = PossiblePokemon[Random.Range(0, PossiblePokemon.Length)];
                    // Unity's integer Random.Range excludes its maximum, so with 3 and 6 the level
                    // is 3, 4 or 5.
                    int lvl = Random.Range(lowestPossibleLevel, highestPossibleLevel);
                    ml.EnemyLevel = lvl;
                    p.currentWildPokemon = pokemon;
                    p.encounterTime -= Time.deltaTime;
                    p.currentBiome = bT;
                }
                
            }
            else
            {
                // When encounters are not allowed, the countdown is reset to 7.
                p.encounterTime = 7;
            }
        }
    }

    private void OnTriggerExit(Collider col)
    {
        if (col.tag == "Player")
        {
            p.wildPokemonBattle = false;
        }
    }
}
