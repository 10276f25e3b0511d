// Stand-in for the Unibill purchase plugin (not Unibill's code): it records each purchase asked
// for and completes none, so every item stays unpaid.
using System.Collections.Generic;

public static class Unibiller
{
	public static readonly List<string> RequestedPurchases = new List<string>();

	public static void initiatePurchase (string purchasableId)
	{
		RequestedPurchases.Add(purchasableId);
	}
}
