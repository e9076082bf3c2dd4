using UnityEngine;

/// <summary>
/// The online battle's clips: backgrounds, battle music, move sounds and voices.
/// </summary>
public class AudioBattle : MonoBehaviour
{
    public AudioClip Background1, Background2, Background3, BagNoise, BattleMusic1, BattleMusic2, Bite, Bubble, Fire, Hit1, Punch, SFX1, Scratch, Win;
    public AudioClip[] voices;
}
