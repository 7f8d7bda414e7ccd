using UnityEngine;
using Parse;

public class InitializeParseUser : MonoBehaviour
{
	/// <summary>
	/// Saves the event as an Analytics row on Parse.
	/// </summary>
	public static void storeAnlyticsData(string eventName)
	{
		ParseObject data = new ParseObject ("Analytics");
		data ["event"] = eventName;
		data.SaveAsync ();
	}
}
