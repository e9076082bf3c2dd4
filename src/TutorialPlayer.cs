/*
 * Two raycast-polling coroutines drive a guided sequence together with na. StartLooking waits
 * until the camera's forward ray, limited to 7 units, hits an object tagged Pokemon. It then
 * disables RotateCamera, aims the camera at the Spot child of na.bellsprout and starts
 * na.Continue. ChoosePKM shows the UI object on na that matches the creature under the ray until
 * Choose stores the pick and clears choosingPKM; the loop then ends and sends Continue4 to na.
 * Start must run before either coroutine, because both read cam and na.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class TutorialPlayer : MonoBehaviour
{
    bool lookTime;
    bool choosingPKM;
    Transform cam;
    NewAnim na;

    void Start()
    {
        cam = Camera.main.transform;
        // Cached for ChoosePKM and Choose. StartLooking looks the object up again into a local
        // variable.
        na = FindObjectOfType<NewAnim>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    public IEnumerator StartLooking()
    {
        lookTime = true;

        while (lookTime)
        {
            
            // TransformDirection turns local +Z into a world-space direction of length 7 that
            // follows the camera's rotation.
            Vector3 forward = cam.TransformDirection(new Vector3(0, 0, 7));
            RaycastHit hit;
            if (Physics.Raycast(cam.position, forward, out hit, 7))
            {
                if (hit.transform.tag == "Pokemon")
                {
                    // Clearing the flag ends the while loop on its next check, one frame later.
                    lookTime = false;
                    yield return null;

                }
            }

            Debug.DrawLine(cam.position, forward, Color.cyan);

            yield return null;
        }
        NewAnim na = FindObjectOfType<NewAnim>();
        // RotateCamera is disabled before LookAt, so the camera keeps aiming at Spot.
        GetComponent<RotateCamera>().enabled = false;
        cam.LookAt(na.bellsprout.transform.Find("Spot"));
        na.StartCoroutine(na.Continue());
    }

    public IEnumerator ChoosePKM()
    {
        choosingPKM = true;
        while (choosingPKM)
        {
            Vector3 forward = cam.TransformDirection(new Vector3(0, 0, 7));
            RaycastHit hit;
            if (Physics.Raycast(cam.position, forward, out hit, 7))
            {
                string hitName = hit.transform.name;
                // Each name check turns its own UI on or off, so a hit on one creature shows only
                // its panel, and a hit on anything else hides all three. A frame where the ray
                // hits nothing leaves the panels as they were.
                if (hitName == "Squirtle")
                {
                    na.uisqui.SetActive(true);
                    yield return null;
                }
                else
                {
                    na.uisqui.SetActive(false);
                }
                if (hitName == "Charmander")
                {
                    na.uichar.SetActive(true);
                    yield return null;
                }
                else
                {
                    na.uichar.SetActive(false);
                }
                if (hitName == "Bulbasaur")
                {
                    na.uibul.SetActive(true);
                    yield return null;
                }
                else
                {
                    na.uibul.SetActive(false);
                }
            }

            yield return null;
        }

        na.SendMessage("Continue4");
    }

    /// <summary>
    /// Saves the name to Slot1, removes the first active object with that name, and hides all three
    /// panels. Clearing choosingPKM lets ChoosePKM exit on its next check and send Continue4.
    /// </summary>
    public void Choose(string s)
    {
        PlayerPrefs.SetString("Slot1", s);
        Destroy(GameObject.Find(s));
        choosingPKM = false;
        na.uibul.SetActive(false);
        na.uichar.SetActive(false);
        na.uisqui.SetActive(false);
    }
}
