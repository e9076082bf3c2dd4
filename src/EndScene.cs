/*
 * Ends a level when the player walks into this trigger. The collider starts disabled and is
 * enabled only after 3 seconds, so an overlap right at start does nothing. On entry, the black
 * overlay fades in and encounters stop. One second later, LevelToLoad is saved as "Scene" and the
 * loading object is activated with the matching scene name.
 */
using System.Collections;
using System.Collections.Generic;
using SIS;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class EndScene : MonoBehaviour {

    private UIHolder ui;

    public int LevelToLoad;
    public GameObject LoadGO;
    private BoxCollider bxc;

    void Start() {

        ui = FindObjectOfType<UIHolder>();

        bxc = GetComponent<BoxCollider>();
        if (bxc.enabled)
            bxc.enabled = false;
        
        // Disabling in Start and re-enabling in the coroutine means the trigger is always off for
        // the first 3 seconds, whatever its inspector state.
        StartCoroutine(WaitEnable());

    }

    void OnTriggerEnter(Collider c) {

        if (c.tag == "Player")
        {
            ui.blk.CrossFadeAlpha(1f, 1f, false);
            c.GetComponent<Player_Story>().canEncounter = false;
            StartCoroutine(X());
        }


    }

    IEnumerator X() {

        // The wait matches the 1-second fade, so loading starts once the screen is black.
        yield return new WaitForSeconds(1f);

        PlayerPrefs.SetInt("Scene", LevelToLoad);


        LoadGO.SetActive(true);

        // Example: a LevelToLoad of 2 selects "Outside2". Values outside 1–4 leave the
        // LoadingScreen's existing sceneName unchanged.
        switch(LevelToLoad) {

            case 1:
                LoadGO.GetComponent<LoadingScreen>().sceneName = "Outside";
                break;
            case 2:
                LoadGO.GetComponent<LoadingScreen>().sceneName = "Outside2";
                break;
            case 3:
                LoadGO.GetComponent<LoadingScreen>().sceneName = "Outside3";
                break;
            case 4:
                LoadGO.GetComponent<LoadingScreen>().sceneName = "Outside4";
                break;

        }

    }

    IEnumerator WaitEnable() {

        yield return new WaitForSeconds(3);
        bxc.enabled = true;
    }

}
