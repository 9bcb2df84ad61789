// Stand-in for Prime31's GooglePurchase: a product the player owns.
public class GooglePurchase
{
	public enum GooglePurchaseState
	{
		Purchased
	}

	public string productId;
	public GooglePurchaseState purchaseState;
}
