// Stand-in for Simple IAP System's IAPManager: the shop's products come from a data file shipped with the game;
// products priced in Gold or Diamonds are bought from the player's funds, real-money products go to a billing
// stand-in that is never paid.
using System;
using System.Collections.Generic;
using System.IO;
using SimpleJSON;
using UnityEngine;

namespace SIS
{
    public static class IAPManager
    {
        /// <summary>The product list: SIS/products.txt beside the game's assembly (copied there from stubs/SIS/products.txt).</summary>
        static readonly string ProductsFile = Path.Combine(AppContext.BaseDirectory, "SIS", "products.txt");

        public static event Action<string> purchaseSucceededEvent;
        public static event Action<string> purchaseFailedEvent;

        sealed class Product
        {
            public string id, currency;
            public bool consumable;
            public int price;
        }

        static Dictionary<string, Product> products;

        /// <summary>
        /// Gold or Diamonds: with enough funds the price is taken, a consumable's count (player data under its id)
        /// rises by one or a non-consumable is marked purchased, then purchaseSucceededEvent. Short funds, an owned
        /// non-consumable, a real-money product (no billing here) or an unknown id: purchaseFailedEvent, nothing changes.
        /// </summary>
        public static void PurchaseProduct(string id)
        {
            if (id == null || !Products().TryGetValue(id, out Product p)) { Fail(id, "unknown product"); return; }
            if (p.currency == "real") { Fail(id, "billing unavailable, not paid"); return; }
            if (!p.consumable && DBManager.isPurchased(id)) { Fail(id, "already purchased"); return; }
            if (DBManager.GetFunds(p.currency) < p.price) { Fail(id, "not enough " + p.currency); return; }

            DBManager.IncreaseFunds(p.currency, -p.price);
            if (p.consumable) DBManager.SetPlayerData(id, new JSONData(DBManager.GetPlayerData(id).AsInt + 1));
            else DBManager.SetToPurchased(id);
            Debug.Log("IAPManager: bought " + id + " for " + p.price + " " + p.currency);
            Raise(purchaseSucceededEvent, id);
        }

        /// <summary>The billing stand-in holds no purchases, so nothing is restored.</summary>
        public static void RestoreTransactions()
        {
            Debug.Log("IAPManager: no transactions to restore");
        }

        static void Fail(string id, string reason)
        {
            Debug.Log("IAPManager: purchase of " + id + " failed: " + reason);
            Raise(purchaseFailedEvent, id);
        }

        /// <summary>The store answers on its own, not inside the caller: each handler runs apart, its exception logged.</summary>
        static void Raise(Action<string> handlers, string id)
        {
            if (handlers == null) return;
            foreach (Action<string> h in handlers.GetInvocationList())
            {
                try { h(id); }
                catch (Exception e) { Debug.LogException(e); }
            }
        }

        /// <summary>Reads the list once. A line: id, kind (consumable or non-consumable), price, currency (Gold, Diamonds or real).</summary>
        static Dictionary<string, Product> Products()
        {
            if (products != null) return products;
            products = new Dictionary<string, Product>();
            if (!File.Exists(ProductsFile))
            {
                Debug.LogError("IAPManager: product list not found at " + ProductsFile);
                return products;
            }
            foreach (string raw in File.ReadAllLines(ProductsFile))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                string[] f = line.Split(',');
                for (int i = 0; i < f.Length; i++) f[i] = f[i].Trim();
                int price = 0;
                bool known = f.Length == 4 && (f[1] == "consumable" || f[1] == "non-consumable")
                    && (f[3] == "Gold" || f[3] == "Diamonds" || f[3] == "real")
                    && (f[3] == "real" || int.TryParse(f[2], out price));
                if (!known)
                {
                    Debug.LogError("IAPManager: bad product line: " + line);
                    continue;
                }
                products[f[0]] = new Product { id = f[0], consumable = f[1] == "consumable", price = price, currency = f[3] };
            }
            return products;
        }
    }
}
