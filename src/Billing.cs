/*
 * Sells and restores one non-consumable in-app product through a billing plugin, with the outcome
 * kept in static flags. Init subscribes to the plugin's events and starts setup. Once billing is
 * reported supported, product data is requested, and its callback sets Initialized and rescans
 * owned items. Buy and Restore are called later by UI code, and Restore reports failure until that
 * product list has arrived.
 */
using System.Collections.Generic;

public class Billing
{
    public const string PublicKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
    public static bool Initialized = false;
    public static bool IsPurshased = false;
    public static string[] Products = new string[] {"com.welnetec.math.lite.full"};

    public static void Init()
    {
        GoogleIABManager.billingSupportedEvent += delegate {
            UnityEngine.Debug.Log("IAPBilling init successful");
            RequestProductData();
        };
        GoogleIABManager.queryInventoryFailedEvent += delegate(string error) {
            GoogleAnalytics.Log("InAppErrorA (Inventory): " + error);
        };
        GoogleIABManager.purchaseFailedEvent += delegate(string error) {
            GoogleAnalytics.Log("InAppErrorA (purchase): " + error);
        };
        IAP.init(PublicKey);
    }

    private static void RequestProductData()
    {
        UnityEngine.Debug.Log("Start RequestProductData");
        IAP.requestProductData(Products, Products, delegate(List<IAPProduct> productList) {
            UnityEngine.Debug.Log("Product list received");
            Prime31.Utils.logObject(productList);
            Initialized = true;
            // IsPurshased is reset before the scan, so it reflects only what the fetched inventory
            // reports; the scan's return value is not used here.
            IsPurshased = false;
            CheckPurchasedApp();
        });
    }

    public static void Buy(System.Action onSuccess, System.Action onFailed)
    {
        // Only Products[0] is ever bought, and Initialized is not checked, so the plugin's
        // response alone decides which callback runs.
        IAP.purchaseNonconsumableProduct(Products[0], delegate(bool didSucceed) {
            UnityEngine.Debug.Log("purchasing product [" + Products[0] + "] result: " + didSucceed);
            if (didSucceed)
            {
                IsPurshased = true;
                onSuccess();
            }
            else
            {
                onFailed();
            }
        });
    }

    public static void Restore(System.Action<bool> onSuccess, System.Action onFailed)
    {
        if (Initialized)
        {
            // The rescan also sets IsPurshased when it returns true.
            onSuccess(CheckPurchasedApp());
        }
        else
        {
            onFailed();
        }
    }

    private static bool CheckPurchasedApp()
    {
        // Stops at the first item with the product ID in Purchased state; an item in any other
        // state doesn't count.
        foreach (GooglePurchase purchase in IAP.androidPurchasedItems)
        {
            UnityEngine.Debug.Log("Item: " + purchase.productId + " status: " + purchase.purchaseState);
            if (purchase.productId == Products[0] && purchase.purchaseState == GooglePurchase.GooglePurchaseState.Purchased)
            {
                IsPurshased = true;
                return true;
            }
        }
        // An empty list, or no match, leaves IsPurshased as it was.
        return false;
    }
}
