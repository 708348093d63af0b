// Stand-in for the in-app billing service: no store is reached, and every purchase is answered
// unpaid, so nothing is granted.
using UnityEngine;

public class InappPurchases
{
	public static InappPurchases instance = new InappPurchases ();
	public static string removeAdId = "remove_ads";

	public void Purchase (string id)
	{
		Debug.Log ("Purchase " + id + ": not paid");
	}
}
