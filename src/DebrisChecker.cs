/*
 * Acts as a paid blocker that the player clears once with 20 Diamonds. When the player enters its
 * trigger, it shows the debris panel and hides the joystick. The Yes button is enabled only if the
 * player has enough Diamonds. V, wired to that button, spends the Diamonds, restores the controls
 * and saves the Debris1 flag. Awake checks that flag, so the blocker never reappears.
 */
using SIS;
using UnityEngine;
using UnityEngine.UI;

public class DebrisChecker : MonoBehaviour {

    private UIHolder ui;
    private Manager m;

    void Awake() {
        ui = FindObjectOfType<UIHolder>();
        m = FindObjectOfType<Manager>();

        if (PlayerPrefs.GetInt("Debris1") > 0)
            Destroy(gameObject);
    }

    void OnTriggerEnter(Collider col) {

        if (col.tag == "Player")
        {
            ui.debrisPanel.SetActive(true);
            m.LJoystick.SetActive(false);

            if (DBManager.GetFunds("Diamonds") >= 20)
                ui.debrisPanel.transform.Find("Popup").transform.Find("Yes").GetComponent<Button>().interactable = true;
            else
                ui.debrisPanel.transform.Find("Popup").transform.Find("Yes").GetComponent<Button>().interactable = false;

        }

    }

    //used in button
    public void V() {

        // This spends the Diamonds without checking the balance again; it relies on Yes being
        // disabled below 20.
        DBManager.IncreaseFunds("Diamonds", -20);

        ui.debrisPanel.SetActive(false);

        m.LJoystick.SetActive(true);
        PlayerPrefs.SetInt("Debris1", 1);

        Destroy(gameObject);


    }
}
