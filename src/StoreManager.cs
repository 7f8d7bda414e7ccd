using UnityEngine;

/// <summary>
/// The player's coins and lives, kept in PlayerPrefs, and the keys that the store's purchases use.
/// </summary>
public class StoreManager : MonoBehaviour
{
	public static string PURCHASE_UNLIMITEDLIVES = "PURCHASE_UNLIMITEDLIVES";
	// The Parse user field that holds the player's highest unlocked level.
	public static string levelsUnlockedStr = "levelsUnlocked";

	public static int NoOfLives
	{
		get { return PlayerPrefs.GetInt ("NoOfLives", 5); }
		set { PlayerPrefs.SetInt ("NoOfLives", value); }
	}

	public static void AddCoins(int coins)
	{
		PlayerPrefs.SetInt ("Coins", SHOWCOINS () + coins);
	}

	public static int SHOWCOINS()
	{
		return PlayerPrefs.GetInt ("Coins", 0);
	}
}
