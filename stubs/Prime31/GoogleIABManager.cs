// Stand-in for Prime31's GoogleIABManager: the events of Google Play billing.
using System;

public static class GoogleIABManager
{
	public static event Action billingSupportedEvent;
#pragma warning disable 67 // the stand-in's inventory query never fails
	public static event Action<string> queryInventoryFailedEvent;
#pragma warning restore 67
	public static event Action<string> purchaseFailedEvent;

	internal static void OnBillingSupported()
	{
		if (billingSupportedEvent != null) billingSupportedEvent();
	}

	internal static void OnPurchaseFailed(string error)
	{
		if (purchaseFailedEvent != null) purchaseFailedEvent(error);
	}
}
