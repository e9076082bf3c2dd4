/*
 * Keeps one persistent Biomes object (instance) that spawns battle backgrounds. A biome enum value
 * is mapped by its name to a prefab, cached in Biome on first use, instantiated and stored in
 * CurrentBiome. Delete destroys that object. Spawning does not destroy an earlier CurrentBiome, so
 * Delete has to run between spawns or the old background stays in the scene.
 */
using UnityEngine;
using System.Collections.Generic;

public class Biomes : MonoBehaviour
{
    public GameObject Grass;
    public GameObject Cave;
    public GameObject Mountain;
    public GameObject Misty;
    public GameObject Brock;
    public GameObject Water;
    public GameObject Craft;

    [HideInInspector]
    public GameObject CurrentBiome;
    private Dictionary<string, GameObject> Biome = new Dictionary<string, GameObject>();

    public static Biomes instance;

    private void Awake()
    {
        // The object survives scene loads, and each Awake overwrites instance, so the latest
        // Biomes to wake is the one Delete uses.
        DontDestroyOnLoad(gameObject);
        instance = this;
    }

    /// <summary>
    /// A BiomeType with no case here is never added to Biome, so the lookup below throws
    /// KeyNotFoundException for it.
    /// </summary>
    public void SpawnBiomeStory(Player_Story.BiomeType T)
    {
        switch (T)
        {
            case Player_Story.BiomeType.Grass:
                if (!Biome.ContainsKey(T.ToString()))
                {
                    Biome.Add(T.ToString(), Grass);
                }
                break;
            case Player_Story.BiomeType.Mountain:
                if (!Biome.ContainsKey(T.ToString()))
                {
                    Biome.Add(T.ToString(), Mountain);
                }
                break;
            case Player_Story.BiomeType.Cave:
                if (!Biome.ContainsKey(T.ToString()))
                {
                    Biome.Add(T.ToString(), Cave);
                }
                break;
            case Player_Story.BiomeType.MistyGym:
                if (!Biome.ContainsKey(T.ToString()))
                {
                    Biome.Add(T.ToString(), Misty);
                }
                break;
            case Player_Story.BiomeType.BrockGym:
                if (!Biome.ContainsKey(T.ToString()))
                {
                    Biome.Add(T.ToString(), Brock);
                }
                break;
        }
        GameObject biome = Instantiate(Biome[T.ToString()]);
        CurrentBiome = biome;
    }

    /// <summary>
    /// Only Castle is mapped; the spawned object is returned and also kept in CurrentBiome for
    /// Delete.
    /// </summary>
    public GameObject SpawnBiomeCraft(BattlePlayer.BiomeType T)
    {
        switch (T)
        {
            case BattlePlayer.BiomeType.Castle:
                if (!Biome.ContainsKey(T.ToString()))
                {
                    Biome.Add(T.ToString(), Craft);
                }
                break;
        }
        GameObject biome = Instantiate(Biome[T.ToString()]);
        CurrentBiome = biome;
        return biome;
    }

    /// <summary>
    /// CurrentBiome is cleared after Destroy so it no longer refers to the destroyed object.
    /// </summary>
    public static void Delete()
    {
        Destroy(instance.CurrentBiome);
        instance.CurrentBiome = null;
    }
}
