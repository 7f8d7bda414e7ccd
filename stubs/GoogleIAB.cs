// Stand-in for the Google Play billing plug-in (a billing service, not rebuilt). It answers unpaid: nothing is
// owned and no product is listed until a test's own call puts a purchase in owned or a product in listed.
// Its answers come on the next frame through the GoogleIABManager object, as the plug-in's messages do.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GooglePurchase
{
	public string productId;
}

public class GoogleSkuInfo
{
	public string productId;
	public string price;
}

public static class GoogleIAB
{
	public static readonly List<GooglePurchase> owned = new List<GooglePurchase> ();
	public static readonly List<GoogleSkuInfo> listed = new List<GoogleSkuInfo> ();

	public static void init (string publicKey)
	{
		GoogleIABManager.Answer (() => GoogleIABManager.billingSupportedEvent?.Invoke ());
	}

	// Hands on copies, so that a handler may consume while it loops over them.
	public static void queryInventory (string[] skus)
	{
		List<GooglePurchase> purchases = owned.Where (p => skus.Contains (p.productId)).ToList ();
		List<GoogleSkuInfo> products = listed.Where (s => skus.Contains (s.productId)).ToList ();
		GoogleIABManager.Answer (() => GoogleIABManager.queryInventorySucceededEvent?.Invoke (purchases, products));
	}

	public static void consumeProduct (string productId)
	{
		GooglePurchase purchase = owned.Find (p => p.productId == productId);
		if (purchase == null) {
			GoogleIABManager.Answer (() => GoogleIABManager.consumePurchaseFailedEvent?.Invoke ("not owned: " + productId));
			return;
		}
		owned.Remove (purchase);
		GoogleIABManager.Answer (() => GoogleIABManager.consumePurchaseSucceededEvent?.Invoke (purchase));
	}
}

public class GoogleIABManager : MonoBehaviour
{
	public static Action billingSupportedEvent;
	public static Action<string> billingNotSupportedEvent;
	public static Action<GooglePurchase> purchaseSucceededEvent;
	public static Action<string, int> purchaseFailedEvent;
	public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static Action<string> queryInventoryFailedEvent;
	public static Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static Action<string> consumePurchaseFailedEvent;

	static readonly Queue<Action> answers = new Queue<Action> ();
	static GoogleIABManager instance;

	internal static void Answer (Action answer)
	{
		if (!instance) {
			instance = new GameObject ("GoogleIABManager").AddComponent<GoogleIABManager> ();
			DontDestroyOnLoad (instance);
		}
		answers.Enqueue (answer);
	}

	void Update ()
	{
		while (answers.Count > 0)
			answers.Dequeue () ();
	}
}
