/*
 * Destroys any colliding object whose transform is not named Player. A Player collision calls
 * Ads.Interstitial instead.
 */
using SIS;
using UnityEngine;

public class Destroyer : MonoBehaviour {

    public string scene = "Menu";
	void Start () {
	}

    void OnCollisionEnter(Collision col) {

        if (col.transform.name != "Player")
            Destroy(col.gameObject);
        else
            Ads.Interstitial();

    }
	
}
