/*
 * Runs InAppPurchaseManager against the GoogleIAB lists and GoogleIABManager events. Store loads a
 * level, clears the event handlers and lists, builds the pages and plays the first frame. Buy puts
 * a purchase in owned, raises the success event and plays a frame. Recorded counts the Analytics
 * rows for an event by querying Parse. Counts are compared before and after, because rows from
 * earlier tests remain.
 */
using System.Linq;
using System.Reflection;
using Parse;
using UnityEngine;
using Xunit;
using static Scene;

public class StoreTests
{
	/// <summary>
	/// Positions in allSkus match the credits table in ConsumedPurchasesCreditThePlayer.
	/// </summary>
	static string[] skus = InAppPurchaseManager.allSkus;

	// The level with its purchase page open, and the manager's first frame played.
	static GameObject Store (string level)
	{
		Application.LoadLevel (level);
		// Every public static handler is set to null, so handlers added by managers from earlier
		// tests are dropped before the new manager starts.
		foreach (FieldInfo handler in typeof(GoogleIABManager).GetFields (BindingFlags.Public | BindingFlags.Static))
			handler.SetValue (null, null);
		GoogleIAB.owned.Clear ();
		GoogleIAB.listed.Clear ();
		Add<CountTimer> ("CountTimer");
		Add<LFAnim> ("LFAnim").purchaseAlert = Page ("PurchaseAlert", true);
		GameObject page = Page ("PurchasePage", true);
		if (level == "InGame")
			Add<PopUpNavigator> ("PopUpNavigator").purchasePage = page;
		else
			Add<TargetBoard> ("TargetBoard").purchasePage = page;
		Add<InAppPurchaseManager> ("InAppPurchaseManager");
		Host.Play (1 / 60f);
		return page;
	}

	static void Buy (string sku)
	{
		GooglePurchase purchase = new GooglePurchase { productId = sku };
		GoogleIAB.owned.Add (purchase);
		GoogleIABManager.purchaseSucceededEvent (purchase);
		Host.Play (1 / 60f);
	}

	static int Recorded (string eventName)
	{
		// Result blocks until the query finishes.
		return ParseObject.GetQuery ("Analytics").FindAsync ().Result.Count (r => r.Get<string> ("event") == eventName);
	}

	[Fact]
	public void StartUpQueriesTheInventoryAfterFiveSeconds ()
	{
		Store ("LevelSelection");
		GoogleIAB.listed.Add (new GoogleSkuInfo { productId = skus [0], price = "$0.99" });
		GoogleIAB.owned.Add (new GooglePurchase { productId = skus [1] });
		int coins = StoreManager.SHOWCOINS ();
		// The prices string is already written after the first frame.
		Assert.Equal ("1\n2\n3", PlayerPrefs.GetString (InAppPurchaseManager.pricesArrayKey));

		Host.Play (4.8f);
		Assert.Single (GoogleIAB.owned);
		// The five-second mark passes between 4.8 and 5.05 seconds. The listed price is then
		// stored under its SKU, and the owned skus[1] purchase is consumed for 135 coins, its
		// credit in the table below.
		Host.Play (0.25f);
		Assert.Equal ("$0.99", PlayerPrefs.GetString (skus [0]));
		Assert.Empty (GoogleIAB.owned);
		Assert.Equal (coins + 135, StoreManager.SHOWCOINS ());
	}

	[Fact]
	public void ConsumedPurchasesCreditThePlayer ()
	{
		GameObject page = Store ("LevelSelection");
		// Both flags are cleared so the unlimited-lives and no-ads purchases take effect as new.
		PlayerPrefs.SetString (StoreManager.PURCHASE_UNLIMITEDLIVES, "");
		PlayerPrefs.SetString (gameConfigs.NoAdsDone, "");
		int consumed = Recorded ("paidConsume");
		// These are coins per SKU index. Indexes 2 and 4 also add five lives and set "Limit" to 2
		// and 24.
		int[] credits = { 25, 135, 275, 575, 1475, 3125, 500 };
		for (int i = 0; i < skus.Length; i++) {
			int coins = StoreManager.SHOWCOINS (), lives = StoreManager.NoOfLives;
			Buy (skus [i]);
			Assert.Equal (coins + credits [i], StoreManager.SHOWCOINS ());
			Assert.Equal (lives + (i == 2 || i == 4 ? 5 : 0), StoreManager.NoOfLives);
			if (i == 2 || i == 4)
				Assert.Equal (i == 2 ? 2 : 24, PlayerPrefs.GetFloat ("Limit"));
		}
		Assert.NotEqual ("", PlayerPrefs.GetString (StoreManager.PURCHASE_UNLIMITEDLIVES));
		Assert.False (LFAnim.obj.purchaseAlert.activeSelf);
		Assert.False (page.activeSelf);
		Assert.Equal ("true", PlayerPrefs.GetString (gameConfigs.NoAdsDone));
		// Each SKU bought adds one paidConsume row.
		Assert.Equal (consumed + skus.Length, Recorded ("paidConsume"));

		// In InGame the PopUpNavigator page is the one that a purchase closes.
		page = Store ("InGame");
		Buy (skus [3]);
		Assert.False (page.activeSelf);
	}

	[Fact]
	public void PurchaseEventsConsumeOrQueryAgain ()
	{
		Store ("LevelSelection");
		int succeeded = Recorded ("paidS"), failed = Recorded ("paidF7");
		Buy (skus [5]);
		Assert.Empty (GoogleIAB.owned);
		Assert.Equal (succeeded + 1, Recorded ("paidS"));

		GoogleIAB.listed.Add (new GoogleSkuInfo { productId = skus [3], price = "$4.99" });
		// Failure code 7 is recorded as "paidF7", and the inventory is queried again, which stores
		// the listed price.
		GoogleIABManager.purchaseFailedEvent ("declined", 7);
		Host.Play (1 / 60f);
		Assert.Equal (failed + 1, Recorded ("paidF7"));
		Assert.Equal ("$4.99", PlayerPrefs.GetString (skus [3]));
	}
}
