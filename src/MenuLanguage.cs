/*
 * Sets the menu's label texts to one language. On Start the device's system language is mapped to
 * a stored "Language" number: English gives 1, Spanish and Portuguese give 2, and Russian gives 4.
 * UpdateLanguage then rewrites the labels for whatever number is stored.
 * MenuManager.ChangeLanguage stores a number the same way and calls UpdateLanguage again.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuLanguage : MonoBehaviour
{
    /// <summary>
    /// HideInInspector keeps these out of the Inspector view. UpdateLanguage writes to them with no
    /// null check, so each label it touches needs a Text assigned before Start runs.
    /// </summary>
    [HideInInspector]
    public Text GoldText1, Multiplayer, Continue, NewGame, Battle, Peace, NotAvailable, Title, InternetTxt,
        ChooseMap, DailyReward, HugeDeal, ValentineSpecial, BestDeal,limitedTimeOnly, Deal2Stuff, askRating, freeMultiplayer;

    private void Start() {
        // Other system languages leave the stored number untouched, so an earlier ChangeLanguage
        // choice is kept. For the four listed languages, the stored number is overwritten on every
        // Start.
        switch (Application.systemLanguage) {
            case SystemLanguage.English:
                PlayerPrefs.SetInt("Language", 1);
                break;
            case SystemLanguage.Spanish:
                PlayerPrefs.SetInt("Language", 2);
                break;
            case SystemLanguage.Portuguese:
                PlayerPrefs.SetInt("Language", 2);
                break;
            case SystemLanguage.Russian:
                PlayerPrefs.SetInt("Language", 4);
                break;
        }
        UpdateLanguage();
    }

    public void UpdateLanguage() {
        // Only 1 and 2 are handled. Any other value, such as 4 from Russian or 0 when the key was
        // never set, leaves every label as it was.
        switch (PlayerPrefs.GetInt("Language")) {
            case 1:
                Multiplayer.text = "Multiplayer";
                Title.text = "Craft Monster";
                Peace.text = "Peace";
                Battle.text = "Battle";
                ChooseMap.text = "Choose Map";
                Continue.text = "Continue";
                NewGame.text = "New Game";
                InternetTxt.text = "Not Connected to Internet";
                DailyReward.text = "Daily Reward!";
                GoldText1.text = "Free Gold!";
                askRating.text = "If you enjoyed please leave a rating!";
                freeMultiplayer.text = "Get multiplayer with a FREE Fire bird!";
                break;

            case 2:
                Title.text = "Craft Monster";
                Multiplayer.text = "Modo multijugador";
                Peace.text = "Paz";
                Battle.text = "Batalla";
                ChooseMap.text = "Elegir mapa";
                Continue.text = "Continuar";
                NewGame.text = "Nuevo juego";
                InternetTxt.text = "No conectado a Internet";
                DailyReward.text = "¡Recompensa diaria!";
                GoldText1.text = "¡Oro gratis!";
                // HugeDeal is set only in this branch, so after switching from 2 back to 1 it
                // keeps the text set here.
                HugeDeal.text = "GRAN oferta";
                askRating.text = "Se você gostou, deixe uma classificação!";
                freeMultiplayer.text = "Obtenha o multiplayer com um pássaro Fire GRÁTIS!";
                break;
        }
    }
}
