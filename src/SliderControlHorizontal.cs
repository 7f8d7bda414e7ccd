using UnityEngine;
using Parse;
using System.Collections.Generic;

/// <summary>
/// The level leaderboard, on the object named "LevelSlider": one entry a user, laid out left to right.
/// </summary>
public class SliderControlHorizontal : MonoBehaviour
{
	public static SliderControlHorizontal mee;
	public static bool IsForcedHide;
	public int totalButtons;
	public int levelNumber;
	public IEnumerable<ParseUser> usersList;
	List<GameObject> entries = new List<GameObject> ();

	void Awake()
	{
		mee=this;
	}

	// One entry for each user, up to totalButtons, showing the user's name and score on levelNumber.
	public void createStoredLevels()
	{
		int i = 0;
		foreach (ParseUser user in usersList)
		{
			if (i == totalButtons)
				break;
			string myname = user.ContainsKey ("myname") ? user.Get<string> ("myname") : "";
			GameObject entry = new GameObject (myname + " " + user.Get<int> ("level" + levelNumber));
			entry.transform.localPosition = new Vector3 (i++, 0, 0);
			entries.Add (entry);
		}
	}

	public void destroyObjects()
	{
		foreach (GameObject entry in entries)
			Destroy (entry);
		entries.Clear ();
	}

	public void hideFrndsLoadingTxt()
	{
		if (Application.loadedLevelName == "LevelSelection")
			TargetBoard.obj.loadingFrndsTxt.SetActive (false);
		else if (Application.loadedLevelName == "InGame")
			PopUpNavigator.obj.loadingFrndsTxt.SetActive (false);
	}
}
