/*
 * Plays a scripted sequence once from Start: a flying intro, a staged battle with health bars, a
 * center scene, a badge award, and an end screen. The sections are separated by fades of the blk
 * overlay. One coroutine drives everything with fixed WaitForSeconds delays, so changing one wait
 * shifts every later step. The player's bar is driven by the CurrentVal and MaxVal properties,
 * which clamp values and forward them to a Barscript. The enemy side is shown by repeated
 * BodyDamage coroutines on OnixHealth.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Movie1 : MonoBehaviour {

    public Image blk;
    public Text txt;
    public Text txt2;
    public Text bttleTxt;

    public Animator CharizardAnim;

    public GameObject cam1;
    public GameObject gb;
    public GameObject c;
    public GameObject myhb;
    public GameObject enemyhb;
    public GameObject four;
    public GameObject end;
    public GameObject endTxt;
    public GameObject endTxt2;
    public GameObject articuno;

    public GameObject BadgeWinnerPref;
    public GameObject regScreen;
    public Sprite RockBadge;
    public Image Badge1;
    public Transform canvas;

    public CurrentHealth OnixHealth;

    void Start () {

        // Hides the texts, registration screen and end objects up front so the coroutine can
        // reveal them in order.
        txt.gameObject.SetActive(false);
        bttleTxt.gameObject.SetActive(false);
        regScreen.SetActive(false);
        four.SetActive(false);
        end.SetActive(false);
        StartCoroutine(X());
	}

    IEnumerator X()
    {
        blk.CrossFadeAlpha(0f, 1f, false);
        CharizardAnim.SetBool("Fly", true);
        CharizardAnim.SetBool("Idle", false);

        yield return new WaitForSeconds(1);
        txt.gameObject.SetActive(true);

        yield return new WaitForSeconds(6);
        blk.CrossFadeAlpha(1, 1, false);

        yield return new WaitForSeconds(1);
        // blk is switched to white while it is fully opaque, so the fade that follows reveals the
        // battle from white rather than from black.
        blk.color = Color.white;
        bttleTxt.gameObject.SetActive(true);
        txt.gameObject.SetActive(false);
        txt2.gameObject.SetActive(true);
        txt2.text = "Battle other pixel monsters!";

        blk.CrossFadeAlpha(0, 1, false);

        /// BATTLE

        cam1.SetActive(false);
        gb.SetActive(true);
        myhb.SetActive(true);
        enemyhb.SetActive(true);
        // Sets the player's bar to 100 of 100 before any damage is shown.
        CH(100);

        yield return new WaitForSeconds(1.5f);
        // Goes through the clamping setter: 100 minus 50 gives 50, and bar.Value is updated; a
        // result below 0 would be stored as 0.
        CurrentVal -= 50;
        // BodyDamage is started on OnixHealth itself, so that coroutine belongs to that component
        // rather than to this one.
        OnixHealth.StartCoroutine(OnixHealth.BodyDamage());

        yield return new WaitForSeconds(1);
        OnixHealth.StartCoroutine(OnixHealth.BodyDamage());

        yield return new WaitForSeconds(1);
        txt2.CrossFadeAlpha(0f, 1f, false);
        OnixHealth.StartCoroutine(OnixHealth.BodyDamage());

        yield return new WaitForSeconds(1.5f);
        blk.CrossFadeAlpha(1, 1, false);

        yield return new WaitForSeconds(1);
        gb.SetActive(false);
        bttleTxt.gameObject.SetActive(false);
        txt.gameObject.SetActive(false);
        txt2.gameObject.SetActive(false);
        myhb.SetActive(false);
        enemyhb.SetActive(false);
        ///TEST CENTER

        c.SetActive(true);
        blk.CrossFadeAlpha(0, 1, false);

        yield return new WaitForSeconds(0.6f);
        GetComponent<Animator>().Play("testcam");
        txt.gameObject.SetActive(true);
        txt.text = "Chat with other pixel monsters!";

        yield return new WaitForSeconds(5);
        txt.CrossFadeAlpha(0, 1, false);
        articuno.SetActive(true);

        yield return new WaitForSeconds(4);
        txt.gameObject.SetActive(false);
        // After txt is hidden, its alpha is brought back to 1 almost instantly so that a later
        // activation does not show it at zero alpha.
        txt.CrossFadeAlpha(1, 0.01f, false);


        ///Register


        blk.CrossFadeAlpha(1, 1, false);

        yield return new WaitForSeconds(1);
        blk.CrossFadeAlpha(0, 1, false);
        regScreen.SetActive(true);
        four.SetActive(true);
        bttleTxt.gameObject.SetActive(true);
        bttleTxt.text = "... and earn badges!";

        // The badge window is created at the origin and then parented to the canvas; SetParent
        // with its default argument keeps the world position.
        GameObject newWindow = Instantiate(BadgeWinnerPref, Vector3.zero, Quaternion.identity) as GameObject;
        Text desc = newWindow.GetComponentInChildren<Text>();
        // Expects the prefab to have a direct child named Image carrying an Image component;
        // otherwise Find returns null and the GetComponent call throws.
        Image back = newWindow.transform.Find("Image").GetComponent<Image>();
        newWindow.transform.SetParent(canvas);
        desc.text = "You earned the Rock Badge!";
        back.sprite = RockBadge;


        yield return new WaitForSeconds(5);
        // Plays BadgeDelete from its start on the default layer; the window object itself is not
        // destroyed here.
        newWindow.GetComponent<Animator>().Play("BadgeDelete", -1, 0);
        bttleTxt.CrossFadeAlpha(0, 1, false);

        yield return new WaitForSeconds(1);
        Badge1.sprite = RockBadge;
        Badge1.GetComponentInParent<Animator>().Play("BigScale1", -1, 0);

        yield return new WaitForSeconds(3);
        blk.CrossFadeAlpha(1, 1, false);

        yield return new WaitForSeconds(1);
        c.SetActive(false);
        bttleTxt.gameObject.SetActive(false);
        regScreen.SetActive(false);
        blk.CrossFadeAlpha(0, 1, false);
        end.SetActive(true);
        four.SetActive(false);
        yield return new WaitForSeconds(1);
        // end is activated again after the wait, together with the two end texts.
        end.SetActive(true);
        endTxt.SetActive(true);
        endTxt2.SetActive(true);

    }

    public float CurrentVal
    {
        get
        {
            return currentVal;
        }
        set
        {
            // Every assignment is clamped to the range 0 to MaxVal, so MaxVal must be set first
            // for the range to be right; Initialize does them in that order.
            currentVal = Mathf.Clamp(value, 0, MaxVal);
            bar.Value = currentVal;
        }
    }
    public float MaxVal
    {
        get
        {
            return maxVal;
        }
        set
        {
            maxVal = value;
            bar.MaxValue = maxVal;
        }
    }

    public Barscript bar;

    [HideInInspector]
    public float maxVal;
    [HideInInspector]
    public float currentVal;

    /// <summary>
    /// Writes the backing fields directly, then Initialize replays them through the properties so
    /// bar receives MaxValue before Value.
    /// </summary>
    public void CH(float mx_health)
    {
        maxVal = mx_health;
        currentVal = mx_health;
        Initialize();
    }

    public void Initialize()
    {
        MaxVal = maxVal;
        CurrentVal = currentVal;
    }
}
