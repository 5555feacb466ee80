using UnityEngine;
/// <summary>
/// The in-app products and what a paid purchase gives.
/// </summary>
public class IntegerInApps
{
	public static IntegerInApps Instance { get; } = new IntegerInApps();
	// Remove ads, unlock all levels and trucks, unlock all trucks.
	public string[] allSkus = { "noads", "unlockall", "unlocktrucks" };

	IntegerInApps()
	{
		GoogleIAB.purchaseSucceededEvent += purchaseSucceeded;
	}

	void purchaseSucceeded(string sku)
	{
		if (sku == allSkus[0])
			PlayerPrefs.SetString(gameEnum.NoAds, "true");
		else if (sku == allSkus[1])
			Store.obj.unlockallLevelsBuses();
		else if (sku == allSkus[2])
			Store.obj.unlockallbuses();
	}
}
