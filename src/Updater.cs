/*
 * Drives the market screen. Buy sends a product id to SIS.IAPManager, starts an animated gold
 * counter, and then calls Check. Check reads gold and repel counts, asks UIHolder to refresh its
 * labels, and enables only the buy buttons that the current gold passes a threshold for. Check
 * runs on Start, on every OnEnable and after each Buy. It needs the ui reference that Awake finds.
 * Switch toggles between two item pages, One and Two.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Updater : MonoBehaviour
{
    #region MemberVariables
    /// <summary>
    /// Found at Awake rather than assigned in the inspector. Check calls it on every run.
    /// </summary>
    private UIHolder ui;
    public WhatScreen s;
    public Button pixelballBttn, greatballBttn, superballBttn, extremeballBttn,  potionBttn,superBttn,extremepotionBttn,maxPotionBttn,repelBttn,SRepelBttn,QRepelBttn;
    public Text goldTxt,repelTxt,SrepelTxt,QRepelText;
    public GameObject One, Two;
    public string currency;

    /// <summary>
    /// This is the value CountTo last displayed. It starts at 0, so the first animation counts up
    /// from 0 to the current gold.
    /// </summary>
    int curValue;
    public float duration = 1f;
    #endregion

    public enum WhatScreen
    {
        MarketScreen = 0,
    }





    #region StartMethods

    /// <summary>
    /// An awake methods for getting the UIholder script 
    /// </summary>
    private void Awake()
    {
        // Unity calls Awake before OnEnable and Start, so ui is set before either of them calls
        // Check.
        ui = FindObjectOfType<UIHolder>();
    }

    void Start()
    {
        Check();
    }

    private void OnEnable()
    {
        // Runs Check each time the market object is re-enabled, so the labels and buttons match
        // gold that changed while it was hidden. On first activation Check runs here and again in
        // Start.
        Check();
    }
    #endregion

    #region OtherMethods

    /// <summary>
    /// A method for going through to buy items,It stores the amount of gold the player already has, increases the quantity of the item the player buys, then decreases the amount of gold the player has to reflect on what has been bought 
    /// </summary>
    public void Buy(string i)
    {
        // Each button label maps to a lowercase product id. Labels not listed here buy nothing,
        // but Check still runs.
        switch (i)
        {
            case "Pixel Ball":
                SIS.IAPManager.PurchaseProduct("pixelball");
                // Gold is read right after the purchase call and becomes the counter's target. The
                // string overload of StartCoroutine is used, so each purchase starts its own
                // CountTo run.
                StartCoroutine("CountTo", SIS.DBManager.GetFunds("Gold"));


                break;
            case "Great Ball":
                SIS.IAPManager.PurchaseProduct("greatball");
                StartCoroutine("CountTo", SIS.DBManager.GetFunds("Gold"));

                break;
            case "Super Ball":
                SIS.IAPManager.PurchaseProduct("superball");
                StartCoroutine("CountTo", SIS.DBManager.GetFunds("Gold"));

                break;
            case "Extreme Ball":
                SIS.IAPManager.PurchaseProduct("extremeball");
                StartCoroutine("CountTo", SIS.DBManager.GetFunds("Gold"));

                break;

            case "Potion":
                SIS.IAPManager.PurchaseProduct("potion");
                StartCoroutine("CountTo", SIS.DBManager.GetFunds("Gold"));

                break;
            case "Super Potion":
                SIS.IAPManager.PurchaseProduct("superpotion");
                StartCoroutine("CountTo", SIS.DBManager.GetFunds("Gold"));

                break;
            case "ePotion":
                SIS.IAPManager.PurchaseProduct("extremepotion");
                StartCoroutine("CountTo", SIS.DBManager.GetFunds("Gold"));


                break;
            case "mxPotion":
                SIS.IAPManager.PurchaseProduct("maxpotion");
                StartCoroutine("CountTo", SIS.DBManager.GetFunds("Gold"));

                break;

            case "Repel":
                SIS.IAPManager.PurchaseProduct("repel");
                StartCoroutine("CountTo", SIS.DBManager.GetFunds("Gold"));

                break;

            case "SRepel":
                SIS.IAPManager.PurchaseProduct("srepel");
                StartCoroutine("CountTo", SIS.DBManager.GetFunds("Gold"));

                break;

            case "QRepel":
                SIS.IAPManager.PurchaseProduct("qrepel");
                StartCoroutine("CountTo", SIS.DBManager.GetFunds("Gold"));

                break;

        }

        // Check writes the final gold straight into goldTxt in the same frame. CountTo then
        // overwrites that text on the next frames until it settles on its target.
        Check();

    }

    /// <summary>
    /// A method for changing the screens in the market. SO that players can select a new item fromo another screen 
    /// </summary>
    public void Switch(int i)
    {
        // Only 1 and 2 change anything. Any other value leaves both pages as they are.
        if (i == 1)
        {
            One.SetActive(true);
            Two.SetActive(false);
        }

        if (i == 2)
        {

            One.SetActive(false);
            Two.SetActive(true);
        }
    }

    /// <summary>
    /// A method for checking that the player can't buy an item due to the gold value shown on the pokemon marker screen. It collects the amount of gold a player has and sets interactable buttons based off of that. 
    /// </summary>
    private void Check()
    {
        int gold = SIS.DBManager.GetFunds("Gold");

        goldTxt.text = gold.ToString();
        repelTxt.text = SIS.DBManager.GetPlayerData("repel").AsInt.ToString();
        SrepelTxt.text = SIS.DBManager.GetPlayerData("srepel").AsInt.ToString();
        QRepelText.text = SIS.DBManager.GetPlayerData("qrepel").AsInt.ToString();

        // Keeps the UIHolder item and currency labels in step with the button states set below.
        ui.UpdateMarketScreen();

        // The thresholds unlock items in steps. Below 5 gold nothing is enabled. At 5 to 9, Pixel
        // Ball and Potion are enabled. At 10 to 49, Great Ball, Super Potion, Repel and SRepel are
        // added. At 50 to 99, Extreme Potion is added. At 100 to 199, Max Potion and QRepel are
        // added. From 200 up, Super Ball and Extreme Ball are added too. For example, gold 75
        // lands in the under-100 branch.
        if (gold < 5)
        {
            potionBttn.interactable = false;
            superBttn.interactable = false;
            extremepotionBttn.interactable = false;
            maxPotionBttn.interactable = false;

            pixelballBttn.interactable = false;
            greatballBttn.interactable = false;
            superballBttn.interactable = false;
            extremeballBttn.interactable = false;

            repelBttn.interactable = false;
            SRepelBttn.interactable = false;
            QRepelBttn.interactable = false;
        }

        else if (gold < 10)
        {
            pixelballBttn.interactable = true;
            greatballBttn.interactable = false;
            superballBttn.interactable = false;
            extremeballBttn.interactable = false;

            potionBttn.interactable = true;
            superBttn.interactable = false;
            extremepotionBttn.interactable = false;
            maxPotionBttn.interactable = false;

            repelBttn.interactable = false;
            SRepelBttn.interactable = false;
            QRepelBttn.interactable = false;

        }
        else if (gold < 50)
        {
            pixelballBttn.interactable = true;
            greatballBttn.interactable = true;
            superballBttn.interactable = false;
            extremeballBttn.interactable = false;

            potionBttn.interactable = true;
            superBttn.interactable = true;
            extremepotionBttn.interactable = false;
            maxPotionBttn.interactable = false;

            repelBttn.interactable = true;
            SRepelBttn.interactable = true;
            QRepelBttn.interactable = false;
        }

        else if (gold < 100)
        {
            pixelballBttn.interactable = true;
            greatballBttn.interactable = true;
            superballBttn.interactable = false;
            extremeballBttn.interactable = false;

            potionBttn.interactable = true;
            superBttn.interactable = true;
            extremepotionBttn.interactable = true;
            maxPotionBttn.interactable = false;
            repelBttn.interactable = true;
            SRepelBttn.interactable = true;
            QRepelBttn.interactable = false;
        }

        else if (gold < 200)
        {
            pixelballBttn.interactable = true;
            greatballBttn.interactable = true;
            superballBttn.interactable = false;
            extremeballBttn.interactable = false;

            potionBttn.interactable = true;
            superBttn.interactable = true;
            extremepotionBttn.interactable = true;
            maxPotionBttn.interactable = true;

            repelBttn.interactable = true;
            SRepelBttn.interactable = true;
            QRepelBttn.interactable = true;
        }

        else if(gold >= 200)
        {
            // Only this branch enables superballBttn and extremeballBttn. Every lower branch keeps
            // them off.
            pixelballBttn.interactable = true;
            greatballBttn.interactable = true;
            superballBttn.interactable = true;
            extremeballBttn.interactable = true;

            potionBttn.interactable = true;
            superBttn.interactable = true;
            extremepotionBttn.interactable = true;
            maxPotionBttn.interactable = true;

            repelBttn.interactable = true;
            SRepelBttn.interactable = true;
            QRepelBttn.interactable = true;
        }
    }
    #endregion



    #region FadeMethods

    /// <summary>
    /// A counter for counting in and out the amount of gold the player has. 
    /// </summary>
    IEnumerator CountTo(int target)
    {
        int start = curValue;
        // Interpolates linearly over duration seconds. With start 0, target 100 and duration 1, a
        // frame at timer 0.5 shows 50. A duration of 0 or less skips the loop entirely.
        for (float timer = 0; timer < duration; timer += Time.deltaTime)
        {
            float progress = timer / duration;
            curValue = (int)Mathf.Lerp(start, target, progress);
            goldTxt.text = "" + curValue;
            yield return null;
        }
        // Snaps to the exact target, because the last loop frame stops short of progress 1.
        curValue = target;
        goldTxt.text = "" + curValue;

    }

    #endregion
}
