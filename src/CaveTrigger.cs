/*
 * Moves the player to a set spot when they walk into the trigger. The screen fades to black, the
 * player is teleported, and then the screen fades back in.
 */
using System.Collections;
using System.Collections.Generic; using System.Linq;
using UnityEngine;
using SIS;
using UnityEngine.UI;

public class CaveTrigger : MonoBehaviour
{
    UIHolder ui;
    Player_Story p;
    public Transform GoToSpot;
    void Start()
    {
        ui = FindObjectOfType<UIHolder>();
        p = FindObjectOfType<Player_Story>();
    }
    private void OnTriggerEnter(Collider c)
    {
        // Only colliders tagged Player start the move.
        if(c.tag == "Player")
        {
            Transform player = c.transform;
            StartCoroutine(X(player));
        }
    }
    IEnumerator X(Transform c) {
        ui.blk.color = Color.black;
        ui.blk.CrossFadeAlpha(1f, 0.5f, false);
        // The joystick is off during the fade, so no input moves the player before the teleport.
        p.UJ.enabled = false;
        yield return new WaitForSeconds(0.5f);
        c.transform.position = GoToSpot.position;
        c.transform.rotation = GoToSpot.rotation;
        ui.blk.CrossFadeAlpha(0f, 0.5f, false);
        p.UJ.enabled = true;
        // Resetting the joystick and centring both handles clears any drag that was held before
        // the move.
        p.UJ.ResetJoystick();
        p.UJ.joystick.anchoredPosition = new Vector2(0, 0);
        p.UJ.joystick.anchoredPosition3D = new Vector3(0,0,0);
        p.UJ.joystickBase.anchoredPosition = new Vector2(0, 0);
        p.UJ.joystickBase.anchoredPosition3D = new Vector3(0, 0, 0);
	}
}
