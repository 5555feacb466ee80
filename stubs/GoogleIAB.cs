// Stand-in for the billing service: every purchase answers unpaid. Only a test's own call may set
// paid, and then a purchase succeeds at once.
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[assembly: InternalsVisibleTo("tests")]

public class GoogleIAB
{
	internal static bool paid;

	public static event Action<string> purchaseSucceededEvent;

	public static void purchaseProduct(string sku)
	{
		if (!paid)
			Debug.Log("purchase of " + sku + " was not paid");
		else
			purchaseSucceededEvent?.Invoke(sku);
	}
}
