/*
 * Loads friend and leaderboard data from Parse for a Facebook-logged-in player. SetAppFriendsArray
 * collects the player's and app friends' IDs, then GetPlayersIDWithLevel builds the
 * CurrentPlayingFriends list from users with an unlocked-levels field. getAllScoresFromParse
 * queries those friends' scores for one level, and its continuation only sets fields and flags.
 * Update, running each frame, sees both flags and calls createSlider, which hands the results and
 * count to the slider. The static obj holds the instance set in Awake.
 */
using UnityEngine;
using System.Collections;
using Parse;
using System.Collections.Generic;
public class parseScoreLoaderScript : MonoBehaviour 
{
	/// <summary>
	/// Written by the score query's continuation and later read by createSlider.
	/// </summary>
	IEnumerable<ParseUser> results;
	public GameObject LoadProgress;
	public bool callSlider;
	int noOfItems;
	int LevelNo;
	public static parseScoreLoaderScript obj;
	public bool visibleList;
	/// <summary>
	/// Stays null until SetAppFriendsArray runs; both queries return without doing anything while
	/// it is null or empty.
	/// </summary>
	static string[] AppFriendsIDAry;
	public static int PlayerCurrentLevel =0;
	static List<AppFriends> currentPlayingFriends = null;
	void Awake()
	{
		obj=this;
	}
	// Use this for initialization
	void Start () 
	{
	}
	// Update is called once per frame
	void Update ()
	{
		// The continuation only raises flags, so building the slider happens here in Unity's frame
		// loop; clearing callSlider first makes it run once per query.
		if (callSlider&&visibleList)
		{
			callSlider=false;
			Invoke("createSlider",0);
			LoadProgress.SetActive (false);
		}
	}

	public void SetAppFriendsArray()
	{
		List<string> mylist = new List<string> ();
		// The player's own ID goes first, so the queries also return the player's own record.
		mylist.Add (FB.UserId);
		foreach (var item in FBMainMenu.AppFriendIds) 
		{
			mylist.Add (item);
		}
		AppFriendsIDAry = mylist.ToArray ();
		GetPlayersIDWithLevel ();
	}
	public static List<AppFriends> CurrentPlayingFriends
	{
		get
		{
			// Starts an asynchronous query and still returns null on this call; the list exists
			// only once addingAppPlayers has run.
			if (currentPlayingFriends==null)
			{
				GetPlayersIDWithLevel();
				Debug.Log ("No Friends are playing this game");
			}
			return currentPlayingFriends;
	   }

	}

	public static void GetPlayersIDWithLevel()
	{
		if (AppFriendsIDAry!=null && AppFriendsIDAry.Length>0)
		{
			var query=ParseUser.Query.WhereContainedIn ("FBUserID",AppFriendsIDAry).WhereExists(StoreManager.levelsUnlockedStr);
			query.FindAsync().ContinueWith(t =>
			                               {
					  if (t.IsFaulted)
						  Debug.Log (t.Exception);
					  else
						  addingAppPlayers(t.Result);
				});
		}
    }


	static void addingAppPlayers(IEnumerable<ParseUser> friends)
	{
		// Filled on the query's thread, the list is handed over only once complete.
		List<AppFriends> playingFriends = new List<AppFriends> ();
		
		AppFriends AppFrnd;
		foreach (ParseUser obj in friends) {
			int level = obj.Get<int> (StoreManager.levelsUnlockedStr);
			string userId = obj.Get<string> ("FBUserID");
			// Drops friends at the player's current level and the player's own record, then
			// appends the player at the end. Example: player at level 5, friends at 5 and 7 gives
			// the friend at 7, then the player.
			if (PlayerCurrentLevel == level || userId == FB.UserId) {
				continue;
			} else {
				AppFrnd = new AppFriends ();
				AppFrnd.CurrentLevel = level;
				AppFrnd.FBUserID = userId;
				playingFriends.Add (AppFrnd);
			}
		}
		AppFrnd = new AppFriends ();
		AppFrnd.CurrentLevel = PlayerCurrentLevel;
		AppFrnd.FBUserID = FB.UserId;
		playingFriends.Add (AppFrnd);
		currentPlayingFriends = playingFriends;
	}
    public void showLoadFrnds()
    {
        if (Application.loadedLevelName == "LevelSelection")
        {
            TargetBoard.obj.loadingFrndsTxt.SetActive(true);
        }
        else if (Application.loadedLevelName == "InGame")
        {
                PopUpNavigator.obj.loadingFrndsTxt.SetActive(true);
        }
    }

    /// <summary>
    /// Clears the slider's old entries before the login check, so a logged-out player ends up with
    /// an empty slider.
    /// </summary>
    public void getAllScoresFromParse(int missionNo)
	{
        SliderControlHorizontal.mee.destroyObjects();
		if(FB.IsLoggedIn==false)
			return;
		
		SliderControlHorizontal.IsForcedHide = false;
		LevelNo= missionNo;


		ParseQuery<ParseUser> query;
		if (AppFriendsIDAry != null && AppFriendsIDAry.Length > 0)
		{
			showLoadFrnds ();
			// The field name is built from the level, so missionNo 12 queries "level12", highest
			// scores first.
			query = ParseUser.Query.WhereExists ("level"+missionNo).WhereContainedIn ("FBUserID",AppFriendsIDAry).OrderByDescending ("level"+missionNo);
		}
		else
		{
			return;
		}

		// Run the query
		query.FindAsync().ContinueWith(t =>
		{
		
			  // A failed query is logged and shows an empty slider, so the loading text still goes.
			  if (t.IsFaulted)
				  Debug.Log (t.Exception);
			  results = t.IsFaulted ? new ParseUser[0] : t.Result;
			  // After the loop, noOfItems equals the number of returned users, which createSlider
			  // uses as the button count.
			  noOfItems = 0;
			  foreach (ParseObject obj in results)
			  {		
					int myscore		= obj.Get<int> ("level"+missionNo);
					string myname;
					if (obj.ContainsKey ("myname")) {
						myname = obj.Get<string> ("myname");
					} else {
					Debug.Log ("result doesNot contain my name");
					}
					if (FB.IsLoggedIn) {
						string FacebookID = obj.Get<string> ("FBUserID");
					}
					noOfItems ++;
			  }

				visibleList=true;
				callSlider = true;

		});
    }
	public void createSlider()
	{
		// Cancels any pending Invoke of showLoadFrnds before hiding the loading text.
		CancelInvoke("showLoadFrnds");
		SliderControlHorizontal.mee.hideFrndsLoadingTxt();
		SliderControlHorizontal slider=GameObject.Find("LevelSlider").GetComponent<SliderControlHorizontal>();
		slider.totalButtons=noOfItems;
		slider.levelNumber=LevelNo;
		slider.usersList = results;
		slider.createStoredLevels ();
	}
}

/// <summary>
/// Plain data for one friend entry; FBProfilePic is never set in this class.
/// </summary>
public class AppFriends
{
	public int CurrentLevel;
	public string FBUserID;
	public Texture FBProfilePic;
}
