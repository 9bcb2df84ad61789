// Stand-in for Prime31's IAPProduct: a product of the store.
public class IAPProduct
{
	public string productId;

	public override string ToString()
	{
		return productId;
	}
}
