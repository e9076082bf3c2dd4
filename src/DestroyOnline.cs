/*
 * After secs seconds from Start, removes this networked object for all clients through
 * PhotonNetwork.Destroy.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DestroyOnline : MonoBehaviour {

  public float secs;

  void Start () {
    StartCoroutine (DestroyAfterDelay ());
  }

  IEnumerator DestroyAfterDelay () {

    yield return new WaitForSeconds (secs);
    PhotonNetwork.Destroy (gameObject);

  }
}
