/*
 * Requests an interstitial ad whenever an object tagged Player enters this trigger; the language
 * value read from PlayerPrefs (1 or 2) selects the text of a timed on-screen notice.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AdPromptTrigger : MonoBehaviour {
	private int l;
	private UIHolder ui;

	void Start ()
	{
		ui = FindObjectOfType<UIHolder> ();
		l = PlayerPrefs.GetInt ("Language");
	}
	void OnTriggerEnter(Collider col){
		if (col.tag == "Player") {
			RequestAd ();
		}
	}
	IEnumerator FailRequest(){
		ui.GuiderText.gameObject.SetActive (true);
		if (l == 1) {
			ui.GuiderText.text = "No video for now, come back later.";
		}
		if (l == 2) {
			ui.GuiderText.text = "No hay video por ahora, vuelva más tarde.";
		}
		// The notice stays visible for three seconds and is then hidden.
		yield return new WaitForSeconds (3);
		ui.GuiderText.gameObject.SetActive (false);
	}
	void RequestAd(){
		Ads.Interstitial ();
	}
}
