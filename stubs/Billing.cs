// Stand-in for the app store's billing: it answers unpaid; only a test's own call sets paid.
public static class Billing
{
	public static bool paid;

	public static bool Purchase(string productId)
	{
		return paid;
	}
}
