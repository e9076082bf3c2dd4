/*
 * Runs an intro scene: it fades in from black, steps a caption through timed lines, then swaps to
 * a second camera where the player clicks one of three creatures. The click saves the name if slot
 * 1 is empty, plays a closing caption and loads the Menu scene. Start launches the X timeline and
 * a repeating trigger loop on SquirAnim, and Update turns mouse clicks into raycasts that start K.
 * X and K share blk, txt, txt2 and both cameras, and K reverses the camera swap X made.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Tut : MonoBehaviour
{
    public Animator OaksAnim;
    public Animator SquirAnim;
    public Text txt;
    public Text txt2;
    public Image blk;
    public GameObject cam;
    public GameObject cam2;

    void Start()
    {
        // Two back-to-back fades on the black overlay: a near-instant one to opaque, then a
        // one-second one to transparent.
        blk.CrossFadeAlpha(1, .01f, false);
        blk.CrossFadeAlpha(0, 1, false);
        StartCoroutine(X());
        // After 15 s, V runs every 3 s for as long as this component lives. Each run fires trigger
        // "One", and Z sets Idle 1 s later.
        InvokeRepeating("V", 15f, 3f);

    }

    void V()
    {
        SquirAnim.SetTrigger("One");
        Invoke("Z", 1);
    }

    void Z()
    {
        // Idle is only ever set to true in this class and is never cleared here.
        SquirAnim.SetBool("Idle", true);
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            // Raycast from the main camera through the cursor. Hits are matched by object name, so
            // renaming any of the three creature objects stops it from being selectable.
            if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
            {
                if (hit.collider != null)
                {
                    if (hit.transform.name == "Charmander" || hit.transform.name == "Squirtle" || hit.transform.name == "Bulbasaur")
                    {
                        StartCoroutine(K(hit.transform.name));
                    }
                }
            }
        }

        if (Input.GetKeyDown(KeyCode.Space))
        {
            PokemonStats.FastForwardToggle();
        }
    }

    /// <summary>
    /// Timeline from Start: captions change at 5, 12, 19 and 26 s. The text fades at 33 s and is
    /// hidden at 34 s as black fades in. Cameras swap at 35.5 s, and txt2 appears at 36 s.
    /// </summary>
    IEnumerator X()
    {
        yield return new WaitForSeconds(5);
        txt.text = "Welcome to this world filled with monsters!";
        yield return new WaitForSeconds(7);
        txt.text = "I have a tiny selection of rare monsters for you!";
        yield return new WaitForSeconds(7);
        txt.text = "Once selected, you will start your very own adventure!";
        yield return new WaitForSeconds(7);
        txt.text = "Take good care of your partner, it will take you far!";
        yield return new WaitForSeconds(7);
        txt.CrossFadeAlpha(0, 1, false);
        yield return new WaitForSeconds(1);
        txt.gameObject.SetActive(false);
        blk.CrossFadeAlpha(1, 1, false);
        yield return new WaitForSeconds(1.5f);
        cam.SetActive(false);
        cam2.SetActive(true);
        blk.CrossFadeAlpha(0, 1, false);
        yield return new WaitForSeconds(.5f);
        txt2.gameObject.SetActive(true);
    }

    IEnumerator K(string a)
    {
        // Only a pick made while Slot1 is empty is saved along with the two flags. If Slot1
        // already holds a name, the closing sequence still plays but nothing is written.
        if (string.IsNullOrEmpty(ZPlayerPrefs.GetString("Slot1")))
        {
            ZPlayerPrefs.SetString("Slot1", a);
            PlayerPrefs.SetInt("Completed", 1);
            PlayerPrefs.SetInt("IO", 1);
        }

        blk.CrossFadeAlpha(1, 1, false);
        yield return new WaitForSeconds(1);
        blk.CrossFadeAlpha(0, 1, false);
        cam2.SetActive(false);
        cam.SetActive(true);
        txt2.gameObject.SetActive(false);
        yield return new WaitForSeconds(1);

        txt.gameObject.SetActive(true);
        // txt was faded to zero alpha at the end of X, so its alpha is restored instantly before
        // reuse.
        txt.CrossFadeAlpha(1, 0, false);

        txt.text = "A magnificant world lies ahead of you! Good luck and have fun!";
        yield return new WaitForSeconds(7);
        blk.CrossFadeAlpha(1, 1, false);
        txt.text = "";
        yield return new WaitForSeconds(3);
        // The scene loads 12 s after the click: 1 + 1 + 7 + 3 s of waits.
        Loader.Load("Menu");
    }
}
