/*
 * Holds six numbered slots of public data, each with a string, an integer level, and current and
 * maximum health; fields that share a suffix digit describe the same slot.
 */
using Photon;
using UnityEngine;

public class EnemyData : Photon.MonoBehaviour
{
    public string TrainerSlot1;
    public string TrainerSlot2;
    public string TrainerSlot3;
    public string TrainerSlot4;
    public string TrainerSlot5;
    public string TrainerSlot6;

    public int Level1;
    public int Level2;
    public int Level3;
    public int Level4;
    public int Level5;
    public int Level6;

    /// <summary>
    /// Pairs by digit, so Health3 goes with MaxHealth3; nothing here keeps Health within MaxHealth.
    /// </summary>
    public float Health1;
    public float Health2;
    public float Health3;
    public float Health4;
    public float Health5;
    public float Health6;
    public float MaxHealth1;
    public float MaxHealth2;
    public float MaxHealth3;
    public float MaxHealth4;
    public float MaxHealth5;
    public float MaxHealth6;
}
