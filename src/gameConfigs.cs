using UnityEngine;

public class gameConfigs : MonoBehaviour
{
	// PlayerPrefs key that marks ads as removed.
	public static string NoAdsDone = "NoAdsDone";
}
