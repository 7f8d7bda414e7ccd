using System.Collections.Generic; //We need this to work with storeProducts.
using UnityEngine;

//We will only write this code if the platform we are compiling for is Android.
#if UNITY_ANDROID
using System;

public class InAppPurchaseManager : MonoBehaviour {

	public static List<GoogleSkuInfo> storeProducts; //Holds the sku details returned by the last inventory query.

	public static string pricesArrayKey = "pricesArrayKey"; //Used to save prices.

	//Array containing all the Skus we have set up on Google Play Console.
	public static string[] allSkus = new string [] {
		"com.match3puzzlegames.pandafrenzy.stack", // 0
		"com.match3puzzlegames.pandafrenzy.jar", // 1
		"com.match3puzzlegames.pandafrenzy.basket", // 2
		"com.match3puzzlegames.pandafrenzy.crate", // 3
		"com.match3puzzlegames.pandafrenzy.chest", // 4
		"com.match3puzzlegames.pandafrenzy.wagon",// 5
		"com.match3puzzlegames.pandafrenzy.500coins"
	};

	public static List<string> prices = new List<string>();

	void Start(){

		string[] myArrayPrices = new string[]{"1","2","3"};

		//Save our pricesArray in PlayerPrefes.
		PlayerPrefsX.SetStringArray (pricesArrayKey, myArrayPrices);

		string base64EncodedPublicKey = "your public key from the Android developer portal here";
		base64EncodedPublicKey = "YOUR_GOOGLE_PLAY_LICENSE_PUBLIC_KEY";
		GoogleIAB.init( base64EncodedPublicKey );

		//Store events here.
		GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;

		Invoke("initQueryInventory", 5f);
	}

	//Inialize the query request.
	void initQueryInventory(){

		//Query owned purchases and sku details for all skus.
		GoogleIAB.queryInventory(allSkus);
	}


	//Checks if In App Billing is supported.
	void billingSupportedEvent() {
		Debug.Log("Kestrel billingSupportedEvent");
	}

	//Fails if In App Billing is not supported.
	void billingNotSupportedEvent( string error ){
		Debug.Log("Kestrel billingNotSupportedEvent: " + error);
	}

	void purchaseSucceededEvent( GooglePurchase purchase ){
		Debug.Log("Kestrel purchased Item=" + purchase.productId);

		GoogleIAB.consumeProduct( purchase.productId );
		InitializeParseUser.storeAnlyticsData("paidS");
	}


	void purchaseFailedEvent( string error, int response ){
		Debug.Log ("purchaseFailedEvent: " + error + ", response: " + response);
		InitializeParseUser.storeAnlyticsData("paidF" + response);
		GoogleIAB.queryInventory (allSkus);
	}

	void queryInventoryFailedEvent( string error ){
	}

	//Get the list of purchases and process them.
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus ){

		//Save the returned sku details.
		storeProducts = skus;

		//Loop through all the purchases and consume them so the player gets credited.
		foreach (GooglePurchase p in purchases) {

			//After consuming will go to ConsumePurchaseSucceededEvent.
			GoogleIAB.consumeProduct (p.productId);				
		}

		//Loop through all the skus and save their prices.
		foreach (GoogleSkuInfo s in skus) {
			PlayerPrefs.SetString(s.productId, s.price);
		}
	}

	//After Consumable is consumed we credit the player.
	void consumePurchaseSucceededEvent( GooglePurchase purchase ){

		if (purchase.productId == allSkus[0])
		{
			StoreManager.AddCoins (25);
		}
		else if (purchase.productId == allSkus[1])
		{
			StoreManager.AddCoins (135);
		}
		else if (purchase.productId == allSkus[2])
		{
			StoreManager.AddCoins (275);
			PlayerPrefs.SetString (StoreManager.PURCHASE_UNLIMITEDLIVES, DateTime.Now.ToString ());
			CountTimer.Instance.AddLives (5);
			PlayerPrefs.SetFloat ("Limit", 2);	
		}
		else if (purchase.productId == allSkus[3])
		{
			StoreManager.AddCoins (575);
		}
		else if (purchase.productId == allSkus[4])
		{
			StoreManager.AddCoins (1475);
			PlayerPrefs.SetString (StoreManager.PURCHASE_UNLIMITEDLIVES, DateTime.Now.ToString ());
			CountTimer.Instance.AddLives (5);	
			PlayerPrefs.SetFloat ("Limit", 24);
		}
		else if (purchase.productId == allSkus[5])
		{
			StoreManager.AddCoins (3125);
		}
		else if (purchase.productId == allSkus[6])
		{
			StoreManager.AddCoins (500);
			if(LFAnim.obj){
			LFAnim.obj.purchaseAlert.SetActive (false);}
		}

		if (Application.loadedLevelName == "InGame") {
			onMouseDownFun.PUR_CLOSE_FUN ();
		} 
		else if(Application.loadedLevelName == "LevelSelection"){
			onMouseDownFun.LS_PUR_CLOSE ();
		}

		PlayerPrefs.SetString (gameConfigs.NoAdsDone, "true");
		InitializeParseUser.storeAnlyticsData ("paidConsume");
		Debug.Log("Kestrel mycoins after purchase="+StoreManager.SHOWCOINS());
	}

	void consumePurchaseFailedEvent( string error ){
		Debug.Log("consumePurchaseFailedEvent: " + error);
	}
}
#endif
