// Replacement for the PlayerPrefsX helper script: keeps an array in PlayerPrefs, one entry a line.
using UnityEngine;

public static class PlayerPrefsX
{
	public static void SetStringArray (string key, string[] stringArray)
	{
		PlayerPrefs.SetString (key, string.Join ("\n", stringArray));
	}
}
