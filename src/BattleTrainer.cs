/*
 * Keeps a trainer's six party slots, their levels and stored health in step with saved
 * preferences, and raises a "Lost" player property when every slot is at the defeat value. On the
 * owning client, Start enables the attached BattlePlayer and calls UpdateData. UpdateData reloads
 * the slots, picks the current level, then runs Check and the scene's BattlePanelSync health
 * check. Remote copies use Update only to turn other players' name labels toward this object's
 * camera child.
 */
using UnityEngine;
using System.Collections;
using Photon;

public class BattleTrainer : Photon.MonoBehaviour {

private BattlePlayer battlePlayer;
private Vector3 screenPos;
private Vector3 worldNamePos;
private Transform nameTransform;

public Transform cam;
public TextMesh tm;

public int GoldAmount;
public string Name;
public string Slot1;
public string Slot2;
public string Slot3;
public string Slot4;
public string Slot5;
public string Slot6;
public int Slot1Level;
public int Slot2Level;
public int Slot3Level;
public int Slot4Level;
public int Slot5Level;
public int Slot6Level;
public int CurLevel;

// Hp
[HideInInspector]
public float Slot1Health;
[HideInInspector]
public float Slot2Health;
[HideInInspector]
public float Slot3Health;
[HideInInspector]
public float Slot4Health;
[HideInInspector]
public float Slot5Health;
[HideInInspector]
public float Slot6Health;

// Max Health
[HideInInspector]
public float Slot1MaxHealth;
[HideInInspector]
public float Slot2MaxHealth;
[HideInInspector]
public float Slot3MaxHealth;
[HideInInspector]
public float Slot4MaxHealth;
[HideInInspector]
public float Slot5MaxHealth;
[HideInInspector]
public float Slot6MaxHealth;

// Dead
[HideInInspector]
public bool Slot1Dead;
[HideInInspector]
public bool Slot2Dead;
[HideInInspector]
public bool Slot3Dead;
[HideInInspector]
public bool Slot4Dead;
[HideInInspector]
public bool Slot5Dead;
[HideInInspector]
public bool Slot6Dead;

void Start () {

    if (photonView.isMine) {

        battlePlayer = this.GetComponent<BattlePlayer>();
        nameTransform = this.transform.Find ("Name");
        battlePlayer.enabled = true;
        UpdateData ();
    }
}

void Update () {

    if (!photonView.isMine) {
        // The cast is capped at 50 units, so only players within 50 units straight ahead of cam
        // are found.
        Vector3 direction = cam.transform.TransformDirection(new Vector3 (0, 0, 50));
        RaycastHit hit;
        if (Physics.Raycast (cam.transform.position, direction, out hit, 50)) {
            if (hit.transform.tag == "Player") {
                // Transform.Find returns null when a child is missing, so both the hit player's
                // "Name" child and this object's "Cam" child must exist.
                hit.transform.Find ("Name").LookAt (this.transform.Find("Cam"));
            }
        }
    }
}

public void UpdateData () {

    if (photonView.isMine) {
        string our = ZPlayerPrefs.GetString ("CurrentPKM");
        Slot1 = ZPlayerPrefs.GetString ("Slot1");
        Slot2 = ZPlayerPrefs.GetString ("Slot2");
        Slot3 = ZPlayerPrefs.GetString ("Slot3");
        Slot4 = ZPlayerPrefs.GetString ("Slot4");
        Slot5 = ZPlayerPrefs.GetString ("Slot5");
        Slot6 = ZPlayerPrefs.GetString ("Slot6");
        // Level and health keys are built from each slot's stored name, so a slot holding "X"
        // reads "XLevel" and "XHealth".
        Slot1Level = ZPlayerPrefs.GetInt (Slot1 + "Level");
        Slot2Level = ZPlayerPrefs.GetInt (Slot2 + "Level");
        Slot3Level = ZPlayerPrefs.GetInt (Slot3 + "Level");
        Slot4Level = ZPlayerPrefs.GetInt (Slot4 + "Level");
        Slot5Level = ZPlayerPrefs.GetInt (Slot5 + "Level");
        Slot6Level = ZPlayerPrefs.GetInt (Slot6 + "Level");
        Slot1Health = ZPlayerPrefs.GetFloat (Slot1 + "Health");
        Slot2Health = ZPlayerPrefs.GetFloat (Slot2 + "Health");
        Slot3Health = ZPlayerPrefs.GetFloat (Slot3 + "Health");
        Slot4Health = ZPlayerPrefs.GetFloat (Slot4 + "Health");
        Slot5Health = ZPlayerPrefs.GetFloat (Slot5 + "Health");
        Slot6Health = ZPlayerPrefs.GetFloat (Slot6 + "Health");

         // These are separate ifs, not else-ifs. If the current name sits in two slots, the later
         // slot's level wins. If it sits in none, CurLevel keeps its previous value.
         if (our == Slot1) {

               CurLevel = Slot1Level;

         } if (our == Slot2) {

               CurLevel = Slot2Level;

         } if (our == Slot3) {

               CurLevel = Slot3Level;

         } if (our == Slot4) {

               CurLevel = Slot4Level;

         } if (our == Slot5) {

               CurLevel = Slot5Level;

         } if (our == Slot6) {

               CurLevel = Slot6Level;

         }

         // A zero gold amount is raised to 5; any other value, negatives included, is kept.
         if (GoldAmount == 0) {
           GoldAmount = 5;
                     }

         // Check runs after the health fields are refreshed so the defeat test sees the values
         // just loaded. FindObjectOfType needs a BattlePanelSync in the scene.
         Check ();
         FindObjectOfType<BattlePanelSync>().CheckHealth ();
    }
}

[PunRPC]
void I () {

    tm.text = photonView.owner.name;
}

void Check () {

    if (photonView.isMine) {

       // The test is an exact match with -100 on all six slots; one slot at any other value keeps
       // the flag unset.
       if (Slot1Health == -100 && Slot2Health == -100 && Slot3Health == -100 && Slot4Health == -100 && Slot5Health == -100 && Slot6Health == -100) {

            ExitGames.Client.Photon.Hashtable ourProps = new ExitGames.Client.Photon.Hashtable()
            {
                {"Lost", true}
        };

        // OnlineHealthRestore sets this same property back to false.
        PhotonNetwork.player.SetCustomProperties(ourProps);

        }
    }
}
}
