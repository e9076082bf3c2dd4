/*
 * Waits secs seconds of scaled game time after Start, then activates every object in GOs.
 */
using UnityEngine;
using System.Collections;

public class WaitTurnOn : MonoBehaviour {

    public float secs;
    public GameObject[] GOs;

	// Use this for initialization
	void Start () {
        StartCoroutine(TurnOn());
	}
	
	IEnumerator TurnOn()
    {
        yield return new WaitForSeconds(secs);
        foreach (GameObject G in GOs)
        {
            G.SetActive(true);
        }
    }
}
