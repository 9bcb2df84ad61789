// Stand-in for Prime31's IAP, Google Play billing: billing is supported and the products come
// back, but nothing is paid: a purchase fails and nothing is owned. Only a test sets
// purchasesSucceed or adds to androidPurchasedItems.
using System;
using System.Collections.Generic;

public static class IAP
{
	public static bool purchasesSucceed = false;
	public static List<GooglePurchase> androidPurchasedItems = new List<GooglePurchase>();

	public static void init(string androidPublicKey)
	{
		GoogleIABManager.OnBillingSupported();
	}

	public static void requestProductData(string[] iosProductIdentifiers, string[] androidSkus, Action<List<IAPProduct>> completionHandler)
	{
		var products = new List<IAPProduct>();
		foreach (var sku in androidSkus) products.Add(new IAPProduct { productId = sku });
		completionHandler(products);
	}

	public static void purchaseNonconsumableProduct(string productId, Action<bool> completionHandler)
	{
		if (purchasesSucceed)
			androidPurchasedItems.Add(new GooglePurchase { productId = productId, purchaseState = GooglePurchase.GooglePurchaseState.Purchased });
		else
			GoogleIABManager.OnPurchaseFailed("not paid");
		completionHandler(purchasesSucceed);
	}
}
