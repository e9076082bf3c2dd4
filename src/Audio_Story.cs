using UnityEngine;

/// <summary>
/// The story world's clips: town and route music, battle music, move sounds and trainer voices.
/// </summary>
public class Audio_Story : MonoBehaviour
{
    public AudioClip BagNoise, Bite, BrockBattle, BrockGym, Bubble, Cave, Center, Cerulean, Fire, Hit1, Mart, NetherLution, Olopton, PalletTown, PewterCity, Punch, Route2, SFX1, Scratch, TrainerBattle, Viridian, ViridianForest, WildBattle;
    public AudioClip[] voices;
}
