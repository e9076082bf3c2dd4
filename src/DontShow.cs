/*
 * On the client that owns pv, deactivates each direct child of this object at Start; remote
 * clients keep them active.
 */
using UnityEngine;
using ControlFreak2;

public class DontShow : MonoBehaviour {

 public PhotonView pv;
 private SkinnedMeshRenderer[] skms;
 public Material Red;
 public Material Gary;
 public Material Oak;
 public Material Anna;
 public Material Brock;
 public Material Dude1;

 void Start () {

      if (pv.isMine) {

        foreach (Transform child in transform) {
            child.gameObject.SetActive (false);
        }
    }
  }
}
