/*
 * Runs parseScoreLoaderScript and parseSample against Parse rows kept in memory for the whole run:
 * SignUp adds users, each test sets the FB and FBMainMenu statics, and PlayUntil plays frames
 * until the awaited result appears, since queries answer on another thread. Rows are never
 * cleared, so each test uses its own ids.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using Parse;
using UnityEngine;
using Xunit;
using static Scene;

public class ParseTests
{
	/// <summary>
	/// Username and FBUserID are both id; Wait rethrows a failed sign-up, so an id reused in
	/// another test fails it.
	/// </summary>
	static void SignUp (string id, string field, int value, string name = null)
	{
		ParseUser user = new ParseUser { Username = id };
		user ["FBUserID"] = id;
		if (field != null)
			user [field] = value;
		if (name != null)
			user ["myname"] = name;
		user.SignUpAsync ().Wait ();
	}

	[Fact]
	public void FriendsProgressLeavesOutThoseOnThePlayersLevel ()
	{
		string level = StoreManager.levelsUnlockedStr;
		SignUp ("me1", level, 6);
		SignUp ("f1", level, 3);
		SignUp ("f2", level, 5);
		SignUp ("f3", level, 7);
		SignUp ("f4", level, 9);
		SignUp ("f5", null, 0);
		FB.UserId = "me1";
		FBMainMenu.AppFriendIds = new List<string> { "f1", "f2", "f3", "f5" };
		parseScoreLoaderScript.PlayerCurrentLevel = 5;
		Add<parseScoreLoaderScript> ("ParseScoreLoader").SetAppFriendsArray ();

		PlayUntil (() => parseScoreLoaderScript.CurrentPlayingFriends?.Last ().FBUserID == "me1");
		// f2 sits on the player's level 5 and f5 has no level field, so both are left out; f4 is
		// not a friend; the player's own entry, last, shows PlayerCurrentLevel 5, not the stored
		// 6.
		Assert.Equal (new[] { "f1 3", "f3 7", "me1 5" }, parseScoreLoaderScript.CurrentPlayingFriends.Select (f => f.FBUserID + " " + f.CurrentLevel));
		// Reset, because the static outlives this test.
		parseScoreLoaderScript.PlayerCurrentLevel = 0;
	}

	[Fact]
	public void LeaderboardShowsFriendsScoresHighestFirst ()
	{
		Application.LoadLevel ("LevelSelection");
		SignUp ("a1", "level12", 300, "Ann");
		SignUp ("b1", "level12", 500, "Bob");
		SignUp ("c1", "level11", 800, "Cat");
		SignUp ("d1", "level12", 900, "Dan");
		GameObject loading = Page ("LoadingFriendsText", false);
		Add<TargetBoard> ("TargetBoard").loadingFrndsTxt = loading;
		Add<SliderControlHorizontal> ("LevelSlider");
		parseScoreLoaderScript loader = Add<parseScoreLoaderScript> ("ParseScoreLoader");
		loader.LoadProgress = Page ("LoadProgress", true);
		FB.IsLoggedIn = true;
		FB.UserId = "lb1";
		FBMainMenu.AppFriendIds = new List<string> { "a1", "b1", "c1" };
		loader.SetAppFriendsArray ();

		loader.getAllScoresFromParse (12);
		Assert.True (loading.activeSelf);
		PlayUntil (() => GameObject.Find ("Bob 500"));
		// Entries are named by name and score and laid out highest score first; Dan is no friend
		// and Cat's score is for level 11.
		Assert.Equal (0, GameObject.Find ("Bob 500").transform.localPosition.x);
		Assert.Equal (1, GameObject.Find ("Ann 300").transform.localPosition.x);
		Assert.Null (GameObject.Find ("Dan 900"));
		Assert.False (loading.activeSelf);
		Assert.False (loader.LoadProgress.activeSelf);

		FB.IsLoggedIn = false;
		// Logged out, the call clears the entries at once and leaves the loading text hidden.
		loader.getAllScoresFromParse (12);
		Assert.Null (GameObject.Find ("Bob 500"));
		Assert.False (loading.activeSelf);

		FB.IsLoggedIn = true;
		// Offline, FindAsync throws; the wait ends when the failure hides LoadProgress, and
		// finally restores offline so later tests can query.
		ParseObject.offline = true;
		loader.LoadProgress.SetActive (true);
		loader.getAllScoresFromParse (12);
		try {
			PlayUntil (() => !loader.LoadProgress.activeSelf);
		} finally {
			ParseObject.offline = false;
		}
		FB.IsLoggedIn = false;
		Assert.False (loading.activeSelf);
	}

	[Fact]
	public void SampleSignsUpAndPrintsLevelOne ()
	{
		Application.LoadLevel ("LevelSelection");
		ParseObject row = new ParseObject ("BigObject");
		row ["level1"] = 42;
		row.SaveAsync ();
		new ParseObject ("BigObject").SaveAsync ();
		StringWriter output = new StringWriter ();
		// Debug.Log writes to Console, so its output is captured here.
		TextWriter console = Console.Out;
		Console.SetOut (output);
		Add<parseSample> ("ParseSample");
		PlayUntil (() => output.ToString ().Contains ("myNumber:::42"));
		Console.SetOut (console);
		// Exactly one myNumber line, though two BigObject rows exist.
		Assert.Single (output.ToString ().Split ('\n'), line => line.StartsWith ("myNumber"));
		Assert.Contains (ParseUser.Query.FindAsync ().Result, u => u.Username == "demo_player_Test2");
	}
}
