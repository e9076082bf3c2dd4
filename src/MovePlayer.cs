/*
 * Teleports the player when it enters this trigger. A coroutine disables movement and the
 * joystick, fades a black overlay in, and moves the player to Destination. It then records or
 * syncs the return spot and fades back out before restoring control. The UIHolder, Player_Story
 * and Manager it uses are looked up once in Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MovePlayer : MonoBehaviour {

	public Transform Destination;
	public Transform ReturnDestination;

	UIHolder ui;
	Player_Story p;
    Manager M;

    private void Start()
    {
        ui = FindObjectOfType<UIHolder>();
        p = FindObjectOfType<Player_Story>();
        M = FindObjectOfType<Manager>();
    }

    void OnTriggerEnter(Collider c){

		if (c.tag == "Player") {

			StartCoroutine(X());

        }
	}

    private void OnEnable()
    {
        // A trigger named CenterTrigger has its Destination cleared every time it is enabled, so X
        // falls back to the Manager's CenterReturnSpot.
        if (transform.name == "CenterTrigger")
        {
            Destination = null;
        }
    }

    IEnumerator X(){

        p.FP.enabled = false;
        p.UJ.enabled = false;
        M.LJoystick.SetActive(false);
        ui.blk.color = Color.black;
        ui.blk.CrossFadeAlpha(1, .4f, false);
        yield return new WaitForSeconds(1f);

        // The fallback is written into Destination and stays there until the next OnEnable clears
        // it again.
        if (Destination == null)
        {
            Destination = M.CenterReturnSpot;
        }
        if (Destination.name == "CenterSpot")
        {
            M.CenterGO.SetActive(true);
            // Each outdoor scene keeps its own PlayerPrefs key, so one scene's return point does
            // not overwrite another's; in any other scene nothing is stored.
            switch (Loader.SceneName())
            {
                case "Outside":
                    PlayerPrefs.SetString("LastCenter", ReturnDestination.name);
                    break;
                case "Outside2":
                    PlayerPrefs.SetString("LastCenter2", ReturnDestination.name);
                    break;
                case "Outside3":
                    PlayerPrefs.SetString("LastCenter3", ReturnDestination.name);
                    break;
            }

        }
        if (Destination.name == "MartSpot")
        {
            M.MartGO.SetActive(true);
        }
		p.transform.position = Destination.position;
		p.transform.rotation = Destination.rotation;

        // Sync receives only the return spot's name, and the call is skipped when no return spot
        // is set.
        if (ReturnDestination != null)
        {
            M.Sync(ReturnDestination.name);
        }

        ui.blk.CrossFadeAlpha (0, 1f, false);
        M.LJoystick.SetActive(true);
        p.FP.enabled = true;
        p.UJ.enabled = true;
        // Zeroing the handle's anchored position recenters the joystick so it does not keep its
        // last offset.
        p.UJ.joystick.anchoredPosition = Vector2.zero;
        if (ui.GuiderText.gameObject.activeInHierarchy)
        {
            ui.GuiderText.gameObject.SetActive(false);
        }
        Camera.main.transform.rotation = Quaternion.identity;
    }
}
