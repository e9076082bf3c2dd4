/*
 * Shows the parent trainer's name and phrase in the guider text, with a random voice clip, while
 * the player is inside this trigger, and hides the text when the player leaves.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoseTrigger : MonoBehaviour
{
    Trainer t;
    UIHolder ui;
    Manager M;
    Audio_Story aS;
    void Awake()
    {
        // Searches upward from this object, so the trigger must sit under a Trainer.
        t = GetComponentInParent<Trainer>();
        ui = FindObjectOfType<UIHolder>();
        M = FindObjectOfType<Manager>();
        aS = FindObjectOfType<Audio_Story>();
    }
    private void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            ui.GuiderText.gameObject.SetActive(true);
            ui.GuiderText.text = t.Name + " : " + t.SaltyPhrase;
            // The integer Random.Range excludes its upper bound, so the index stays within voices.
            M.SFX.PlayOneShot(aS.voices[Random.Range(0, aS.voices.Length)]);
        }
    }
    private void OnTriggerExit(Collider col)
    {
        if (col.tag == "Player")
        {
            ui.GuiderText.gameObject.SetActive(false);
        }
    }
}
