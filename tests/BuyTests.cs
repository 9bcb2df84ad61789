/*
 * Drives the buy window against IAP, whose purchases fail unless purchasesSucceed is set and which
 * owns only what is in androidPurchasedItems. An unpaid click shows the Error window, a paid one
 * sets GE.Purchased and closes the window, and Restore reports failure before Billing.Init, then
 * whether the first product is owned.
 */
using Xunit;

public class BuyTests : ScreenTest
{
	/// <summary>
	/// xUnit makes a new instance for each test, so every test starts from unset billing and
	/// purchase statics rather than from what an earlier test left.
	/// </summary>
	public BuyTests()
	{
		Billing.Initialized = false;
		Billing.IsPurshased = false;
		GE.Purchased = false;
		IAP.purchasesSucceed = false;
		IAP.androidPurchasedItems.Clear();
	}

	[Fact]
	public void BuyingUnpaidShowsTheErrorWindow()
	{
		Open("buy");
		Assert.True(Billing.Initialized);
		Assert.False(Shown("Error"));
		Do("click Buy");
		Assert.True(Shown("Error"));
		Assert.False(GE.Purchased);
		Assert.Contains("BuyFullError", Log());
	}

	[Fact]
	public void APurchaseClosesTheWindow()
	{
		Open("buy");
		IAP.purchasesSucceed = true;
		Do("click Buy");
		Assert.True(GE.Purchased);
		Assert.False(Shown("Error"));
		Do("wait 0.3");
		Assert.False(Shown("buy"));
	}

	// Restore fails before billing is set up, then finds whether the product is owned; an owned
	// product makes Buy restore instead of buying.
	[Fact]
	public void RestoreFindsAnOwnedProduct()
	{
		bool? owned = null;
		bool failed = false;
		Billing.Restore(o => owned = o, () => failed = true);
		Assert.True(failed);
		Billing.Init();
		Billing.Restore(o => owned = o, () => failed = true);
		Assert.False(owned);
		IAP.androidPurchasedItems.Add(new GooglePurchase { productId = Billing.Products[0], purchaseState = GooglePurchase.GooglePurchaseState.Purchased });
		Billing.Restore(o => owned = o, () => failed = true);
		Assert.True(owned);
		Open("buy");
		Do("click Buy");
		Assert.True(GE.Purchased);
		Assert.Contains("BuyFullRestore", Log());
	}
}
