/*
 * Checks which level-selection popups are open after the first frame, given the login state, the
 * lives left and the stored "fbloginandinvite" count. Board builds a fresh page set, plays one
 * frame and returns the board, while NewRun clears a private static flag on randomFBPopup so the
 * next board counts as the start of a new run. Boards built without NewRun in between share that
 * flag.
 */
using System.Reflection;
using UnityEngine;
using Xunit;
using static Scene;

public class PopupTests
{
	static TargetBoard Board (bool loggedIn, int livesLeft, int fbloginandinvite)
	{
		Application.LoadLevel ("LevelSelection");
		FB.IsLoggedIn = loggedIn;
		StoreManager.NoOfLives = livesLeft;
		PlayerPrefs.SetInt ("fbloginandinvite", fbloginandinvite);
		LController.isEnabled = true;
		TargetBoard board = Add<TargetBoard> ("TargetBoard");
		board.challengeMode = Page ("ChallengeMode", true);
		board.fbPopup = Page ("FBPopup", false);
		board.blackImage = Page ("BlackImage", false);
		Add<Buttonlives> ("Buttonlives").lifePage = Page ("LifePage", false);
		ExitPage exit = Add<ExitPage> ("ExitPage");
		exit.exitPage = Page ("ExitDialog", true);
		exit.invitePage = Page ("InvitePage", false);
		Add<randomFBPopup> ("RandomFBPopup");
		Host.Play (1 / 60f);
		// Logged-in state is cleared only after the frame, so the next Board starts logged out
		// unless it asks otherwise.
		FB.IsLoggedIn = false;
		return board;
	}

	static void NewRun ()
	{
		// The field is private and static, so reflection is the only way the test can reset it.
		typeof(randomFBPopup).GetField ("RandomPopup", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, false);
	}

	[Fact]
	public void PopupsShowOncePerRunWhenTheCountIsEven ()
	{
		NewRun ();
		TargetBoard board = Board (false, 0, 1);
		Assert.False (board.challengeMode.activeSelf);
		Assert.True (Buttonlives.obj.lifePage.activeSelf);
		Assert.False (board.fbPopup.activeSelf);

		board = Board (false, 5, 2);
		Assert.True (board.challengeMode.activeSelf);
		Assert.False (Buttonlives.obj.lifePage.activeSelf);
		Assert.True (board.fbPopup.activeSelf);
		// A second board in the same run, with the same even count, keeps the Facebook popup
		// closed because the first board already showed it.
		Assert.False (Board (false, 5, 2).fbPopup.activeSelf);

		NewRun ();
		// When logged in with an even count, the invite page opens instead of the Facebook popup,
		// and the black image covers the screen.
		board = Board (true, 5, 2);
		Assert.False (board.fbPopup.activeSelf);
		Assert.True (ExitPage.Obj.invitePage.activeSelf);
		Assert.False (ExitPage.Obj.exitPage.activeSelf);
		Assert.False (LController.isEnabled);
		Assert.True (board.blackImage.activeSelf);
	}
}
