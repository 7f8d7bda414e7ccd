using UnityEngine;
using System.Collections.Generic;

public class FBMainMenu : MonoBehaviour
{
	public static FBMainMenu Instance;
	// Facebook ids of the player's friends who play the game.
	public static List<string> AppFriendIds = new List<string> ();
	public static bool IsFBPopupOpened;
	public GameObject invitePopup;

	void Awake()
	{
		Instance=this;
	}

	public void OpenPopup()
	{
		invitePopup.SetActive (true);
		IsFBPopupOpened = true;
	}
}
