/*
 * Destroys its own GameObject after the inspector-set number of seconds from Start, using a
 * coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DestroyLocal : MonoBehaviour {

    public float seconds;

	void Start () {

        StartCoroutine(x());

	}
	

    IEnumerator x() {

        yield return new WaitForSeconds(seconds);

        Destroy(gameObject);
    }
}
