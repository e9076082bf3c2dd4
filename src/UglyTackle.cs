/*
 * Moves the current enemy toward HitSpot and back over about 1.2 s. Start stores this object's own
 * position as the return point and picks the move list by scene: BattleMoveList in Multicraft,
 * MoveList_Story otherwise. Update applies whichever lerp flag Tackle has set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UglyTackle : MonoBehaviour
{
    /// <summary>
    /// origSpot holds this component's position, not the enemy's, and the enemy is pulled back
    /// there.
    /// </summary>
    bool lerp, lerp2; Vector3 origSpot; public Transform HitSpot;
    MoveList_Story ml; BattleMoveList ML;
    void Start()
    {
        origSpot = transform.position;
        if (Loader.SceneName() == "Multicraft")
        {
            ML = FindObjectOfType<BattleMoveList>();
        }
        else
        {
            ml = FindObjectOfType<MoveList_Story>();
        }
    }

    void Update()
    {
        if (Loader.SceneName() == "Multicraft")
        {
            // The factor is 0.3 × 9 × deltaTime = 2.7·dt of the remaining distance each frame. At
            // 60 fps that is about 0.045, so 36 frames (0.6 s) cover about 81% of the gap.
            if (lerp) { ML.CurrentEnemyPokemonClass.transform.position = Vector3.Lerp(ML.CurrentEnemyPokemonClass.transform.position, HitSpot.position, (.3f * Time.deltaTime) * 9); }
            if (lerp2) { ML.CurrentEnemyPokemonClass.transform.position = Vector3.Lerp(ML.CurrentEnemyPokemonClass.transform.position, origSpot, (.3f * Time.deltaTime) * 9); }
        }
        else
        {
            if (lerp) { ml.CurrentEnemyPokemonClass.transform.position = Vector3.Lerp(ml.CurrentEnemyPokemonClass.transform.position, HitSpot.position, (.3f * Time.deltaTime) * 9); }
            if (lerp2) { ml.CurrentEnemyPokemonClass.transform.position = Vector3.Lerp(ml.CurrentEnemyPokemonClass.transform.position, origSpot, (.3f * Time.deltaTime) * 9); }
        }
    }

    public IEnumerator Tackle()
    {
        // The flags are set so only one direction runs at a time. The phases are 0.6 s toward
        // HitSpot, then 0.6 s back.
        lerp2 = false;
        lerp = true;
        yield return new WaitForSeconds(.6f);
        lerp = false;
        lerp2 = true;
        yield return new WaitForSeconds(.6f);
        lerp2 = false;
    }

}
