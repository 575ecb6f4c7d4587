// Stand-in for the store's in-app billing: every purchase is refused (unpaid). Only a test's own
// call may set the switch that makes it pay.
using UnityEngine;

public static class InAppBilling
{
	/// <summary>Test switch: whether the store takes payment.</summary>
	public static bool pays;

	public static bool Purchase(string product)
	{
		Engine.Report("billing: " + product + (pays ? " paid" : " refused"));
		return pays;
	}
}
