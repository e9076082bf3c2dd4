/*
 * Restores the local player's party to full health when it enters this trigger, then refreshes the
 * health display and sets the "Lost" player property to false. Full health for each slot comes
 * from PokemonStats.MaxHealth at the slot's stored level. It is written back under the slot name
 * plus "Health".
 */
using System.Collections;
using UnityEngine;

public class OnlineHealthRestore : MonoBehaviour {

  public BattlePanelSync bs;
  public BattleManager bm;

  void OnTriggerEnter (Collider other) {

     // Remote players' copies are ignored, so each client heals only its own party.
     if (other.tag == "Player" && other.GetComponent<PhotonView>().isMine) {

       BattlePlayer player = other.GetComponent<BattlePlayer>();

       string pk1 = player.Slot1;
       string pk2 = player.Slot2;
       string pk3 = player.Slot3;
       string pk4 = player.Slot4;
       string pk5 = player.Slot5;
       string pk6 = player.Slot6;

       // Slot 1 is written without an empty check; slots 2 to 6 are skipped when empty.
       float pk1MaxHp = PokemonStats.MaxHealth (pk1, ZPlayerPrefs.GetInt(pk1 + "Level"));
       ZPlayerPrefs.SetFloat ( pk1 + "Health", pk1MaxHp);

       if (!string.IsNullOrEmpty (pk2)) {
         float pk2MaxHp = PokemonStats.MaxHealth (pk2, ZPlayerPrefs.GetInt(pk2 + "Level"));
         ZPlayerPrefs.SetFloat (pk2 + "Health", pk2MaxHp);
       }

       if (!string.IsNullOrEmpty (pk3)) {
         float pk3MaxHp = PokemonStats.MaxHealth (pk3, ZPlayerPrefs.GetInt(pk3 + "Level"));
         ZPlayerPrefs.SetFloat (pk3 + "Health", pk3MaxHp);
       }


       if (!string.IsNullOrEmpty (pk4)) {
         float pk4MaxHp = PokemonStats.MaxHealth (pk4, ZPlayerPrefs.GetInt(pk4 + "Level"));
         ZPlayerPrefs.SetFloat (pk4 + "Health", pk4MaxHp);
       }

       if (!string.IsNullOrEmpty (pk5)) {
         float pk5MaxHp = PokemonStats.MaxHealth (pk5, ZPlayerPrefs.GetInt(pk5 + "Level"));
         ZPlayerPrefs.SetFloat (pk5 + "Health", pk5MaxHp);
       }

       if (!string.IsNullOrEmpty (pk6)) {
         float pk6MaxHp = PokemonStats.MaxHealth (pk6, ZPlayerPrefs.GetInt(pk6 + "Level"));
         ZPlayerPrefs.SetFloat (pk6 + "Health", pk6MaxHp);
       }

       // The preferences are written before these refresh calls so the refreshes read restored
       // values. Clearing "Lost" undoes the flag that BattleTrainer.Check raises.
       bs.CheckHealth ();
       player.T.UpdateData();

         ExitGames.Client.Photon.Hashtable ourProps = new ExitGames.Client.Photon.Hashtable()
         {
             {"Lost", false}
     };

     PhotonNetwork.player.SetCustomProperties(ourProps);

     }
  }
}
