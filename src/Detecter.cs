/*
 * Each collision moves the parent's rotation a small deltaTime-scaled fraction toward a half turn
 * about Y, then logs the contact.
 */
using UnityEngine;

public class Detecter : MonoBehaviour {

	void Start () {
		
	}

    void OnCollisionEnter() {

        Vector3 vec = transform.parent.eulerAngles + (180f * Vector3.up);
        transform.parent.eulerAngles = Vector3.Lerp(transform.parent.eulerAngles, vec, 1f * Time.deltaTime);

        print("collide");
    }
	
}
