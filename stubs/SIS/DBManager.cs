// Stand-in for Simple IAP System's DBManager: funds per currency, player data and purchased flags, kept in PlayerPrefs.
// PlayerPrefs keys: "SIS.Funds.<currency>" (int), "SIS.Data.<id>" (int, an item count), "SIS.Purchased.<id>" (int, 1 when owned).
using SimpleJSON;
using UnityEngine;

namespace SIS
{
    public static class DBManager
    {
        const string FundsKey = "SIS.Funds.";
        const string DataKey = "SIS.Data.";
        const string PurchasedKey = "SIS.Purchased.";

        public static int GetFunds(string currency) => PlayerPrefs.GetInt(FundsKey + currency);
        public static void SetFunds(string currency, int amount) => PlayerPrefs.SetInt(FundsKey + currency, amount);
        /// <summary>Adds the amount (negative to take funds); nothing stops the funds going below zero.</summary>
        public static void IncreaseFunds(string currency, int amount) => SetFunds(currency, GetFunds(currency) + amount);

        /// <summary>A fresh node with the stored count: 0 when nothing is stored, never null.</summary>
        public static JSONNode GetPlayerData(string id) => new JSONData(PlayerPrefs.GetInt(DataKey + id));
        public static void SetPlayerData(string id, JSONData data) => PlayerPrefs.SetInt(DataKey + id, data == null ? 0 : data.AsInt);

        public static void SetToPurchased(string id) => PlayerPrefs.SetInt(PurchasedKey + id, 1);
        public static bool isPurchased(string id) => PlayerPrefs.GetInt(PurchasedKey + id) == 1;
    }
}
