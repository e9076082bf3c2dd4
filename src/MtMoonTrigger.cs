/*
 * Turns on black scene fog while a Player-tagged collider is inside this trigger, and turns it off
 * on exit.
 */
using UnityEngine;

public class MtMoonTrigger : MonoBehaviour {

	void Start () {
		
	}
	
	void OnTriggerEnter(Collider c){

		if (c.tag == "Player") {

			RenderSettings.fog = true;
			RenderSettings.fogColor = Color.black;
		
		}
	}
	void OnTriggerExit(Collider c){
		if (c.tag == "Player") {
			RenderSettings.fog = false;
		}

	}
}
