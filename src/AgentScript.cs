/*
 * Scripted NPC that hands over running shoes once the first gym badge is earned. If the badge is
 * already owned when the scene starts, it removes itself and its blocker at once. Otherwise
 * touching it only sets its talk message, unless the badge is earned while it still exists. Give
 * then plays a timed dialogue on the guider text and reveals the run button. It fades to black to
 * remove the blocker and hide the body, then restores joystick and player control before
 * destroying itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AgentScript : MonoBehaviour {
    public GameObject block, body;
    private Manager M;
    private TriggerTalk tlk;
    private Player_Story p;
    private UIHolder ui;
    // Use this for initialization
    void Start () {
		if(PlayerPrefs.GetInt("Badge1") > 0)
            {
            Destroy(block);
            Destroy(gameObject);
            return;
        }
		M = FindObjectOfType<Manager> ();
        ui = FindObjectOfType<UIHolder>();
        p = FindObjectOfType<Player_Story>();
        tlk = GetComponent<TriggerTalk> ();
		// Talking stays off until the player walks into the trigger.
		tlk.enabled = false;
	}

	void OnTriggerEnter(Collider col){
		if (col.tag == "Player") {
			tlk.enabled = true;
			if (PlayerPrefs.GetInt ("Badge1") > 0) {
                StartCoroutine(Give());
                // Movement input is locked while Give runs and is restored at its end.
                M.LJoystick.SetActive(false);
                p.FP.enabled = false;
            } else {
				tlk.msg = "I have something for you! You must prove yourself worthy first! Beat the first gym!";
			}
		}
	}

    IEnumerator Give()
    {
        ui.GuiderText.gameObject.SetActive(true);
        ui.GuiderText.text = "Assistant : Here, Your mom wanted to give you these shoes, they make you run faster!";
        yield return new WaitForSeconds(2);
        ui.runButton.gameObject.SetActive(true);
        yield return new WaitForSeconds(3);
        ui.GuiderText.text = "Assistant : I believe there's a note inside the shoe, read it.";
        yield return new WaitForSeconds(3);
        ui.GuiderText.text = "Note : Press the Run button to toggle between running and walking. Have a great day!";
        yield return new WaitForSeconds(5);
        ui.GuiderText.text = "Assistant : Well, gotta go! Enjoy the rest of your day!";
        yield return new WaitForSeconds(3);
        ui.GuiderText.gameObject.SetActive(false);
        // One-second fade to black; the blocker and body are removed while the screen is covered,
        // then it fades back.
        ui.blk.CrossFadeAlpha(1, 1, false);
        yield return new WaitForSeconds(1.5f);
        Destroy(block);
        body.SetActive(false);
        GetComponent<BoxCollider>().enabled = false;
        ui.blk.CrossFadeAlpha(0, 1, false);
        M.LJoystick.SetActive(true);
        p.FP.enabled = true;
        // Recentring the joystick clears any input that was held when control was taken away.
        p.UJ.ResetJoystick();
        p.UJ.joystick.anchoredPosition = Vector2.zero;
        p.UJ.joystick.anchoredPosition3D = Vector3.zero;
        yield return new WaitForSeconds(1);
        Destroy(gameObject);
    }
}
