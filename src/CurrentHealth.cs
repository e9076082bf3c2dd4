/*
 * Tracks one unit's health and plays its hit and death effects. Units flagged as mine keep their
 * health in ZPlayerPrefs under the object's name plus "Health"; Subtract writes that stored value.
 * BodyDamage flashes the body and shows the hit effect. W must be started as a coroutine: after
 * its delay it marks the unit dead, Update then eases it toward DeadSpot, and WW returns it to its
 * start position and deactivates it.
 */
using System.Collections;
using System.Collections.Generic;
using SIS;
using UnityEngine;
using UnityEngine.SceneManagement;

public class CurrentHealth : MonoBehaviour {

    [HideInInspector]
    public Vector3 origSpot;
    public GameObject body;
    public GameObject HitPrefab;
    public bool dead;
    public bool OutsideScene, mine;
    public float maxHealth, currentHealth;
    public Transform DeadSpot;

    void Awake() {

        // Captured once, so WW can put the object back where it began before it is disabled and
        // later re-enabled.
        origSpot = transform.position;

        if (body == null)
            body = transform.GetChild(0).gameObject;
        if (HitPrefab == null)
        {


            // When no hit effect is assigned, one is built from the "Attacked" resource here; it
            // stays hidden until BodyDamage shows it.
            GameObject hit = (GameObject)Instantiate(Resources.Load("Attacked"), transform.position, transform.rotation);
            HitPrefab = hit;
            HitPrefab.SetActive(false);


        }
        else
        {
            if (HitPrefab.activeInHierarchy)
                HitPrefab.SetActive(false);
        }
    }

    void OnEnable() {

        dead = false;

        if (mine)
        {
            // A stored 0 is read as no saved value and replaced by maxHealth. A stored -100 from
            // Subtract is nonzero, so a dead unit comes back with -100.
            float h = ZPlayerPrefs.GetFloat(gameObject.name + "Health");

            if (h == 0)
            { h = maxHealth; }

            currentHealth = h;
            ZPlayerPrefs.SetFloat(gameObject.name + "Health", currentHealth);
        }
        else
        {
            CheckBodyActive();

        }
    }

    /// <summary>
    /// DeadSpot must be assigned before this finishes, because Update reads it as soon as dead is
    /// true.
    /// </summary>
    public IEnumerator W(float seconds) {

        yield return new WaitForSeconds(seconds);

        dead = true;
        StartCoroutine(WW());
    }

    IEnumerator WW() {

        // The move toward DeadSpot lasts 1.9 seconds before the reset.
        yield return new WaitForSeconds(1.9f);

        dead = false;
        transform.position = origSpot;

        transform.gameObject.SetActive(false);
    }

    /// <summary>
    /// The hit effect appears at 0.2s and hides at 1.7s. The body blinks off three times, 0.1s
    /// apart, and ends visible.
    /// </summary>
    public IEnumerator BodyDamage() {

        yield return new WaitForSeconds(0.2f);

        body.SetActive(false);
        HitPrefab.SetActive(true);

        yield return new WaitForSeconds(0.1f);

        body.SetActive(true);

        yield return new WaitForSeconds(0.1f);

        body.SetActive(false);

        yield return new WaitForSeconds(0.1f);

        body.SetActive(true);

        yield return new WaitForSeconds(0.1f);

        body.SetActive(false);

        yield return new WaitForSeconds(0.1f);

        body.SetActive(true);

        yield return new WaitForSeconds(1f);

        HitPrefab.SetActive(false);

    }

    public void Subtract(float amt) {

        currentHealth -= Mathf.Round(amt); // Mathf.Round used to eliminate rounding issues

        ZPlayerPrefs.SetFloat(gameObject.name + "Health", currentHealth); //save health

        // Example: currentHealth 10 and amt 12.4 round to a subtraction of 12, so -2 is saved and
        // read back. Because it is at or below 0, the stored value becomes -100, while the field
        // keeps -2.
        float holder = ZPlayerPrefs.GetFloat(gameObject.name + "Health");

        if (holder <= 0)
        {
            holder = -100;
            ZPlayerPrefs.SetFloat(gameObject.name + "Health", holder); //save as -100 once health runs out

        }
    }

    void Update() {

        if (dead)
            transform.position = Vector3.Lerp(transform.position, DeadSpot.position, 2 * Time.deltaTime);
    }

    public void CheckBodyActive() {

        if (!body.activeInHierarchy)
            body.SetActive(true);

    }

}
