// The start: the host's part for the level "LevelSelection". It builds the objects that the scene would hold,
// each script of src/ on a GameObject with its fields set as the scene sets them, and plays 6 seconds of
// frames, past InAppPurchaseManager's 5-second inventory query. What the scripts log is the output.
using UnityEngine;

static class Program
{
	static T Add<T> (string name) where T : Component, new()
	{
		return new GameObject (name).AddComponent<T> ();
	}

	static GameObject Page (string name, bool active)
	{
		GameObject page = new GameObject (name);
		page.SetActive (active);
		return page;
	}

	// Scripts that read their fields in Awake or OnEnable get them before their object is activated.
	static T AddInactive<T> (string name) where T : Component, new()
	{
		return Page (name, false).AddComponent<T> ();
	}

	static void Main ()
	{
		Screen.SetResolution (1920, 1080, true);
		Application.LoadLevel ("LevelSelection");

		Add<Camera> ("Main Camera").gameObject.AddComponent<changeCamSize> ();

		TargetBoard board = Add<TargetBoard> ("TargetBoard");
		board.loadingFrndsTxt = Page ("LoadingFriendsText", false);
		board.challengeMode = Page ("ChallengeMode", true);
		board.fbPopup = Page ("FBPopup", false);
		board.blackImage = Page ("BlackImage", false);
		board.purchasePage = Page ("PurchasePage", false);
		Add<Buttonlives> ("Buttonlives").lifePage = Page ("LifePage", false);
		ExitPage exit = Add<ExitPage> ("ExitPage");
		exit.exitPage = Page ("ExitDialog", false);
		exit.invitePage = Page ("InvitePage", false);
		Add<FBMainMenu> ("FBMainMenu").invitePopup = Page ("InvitePopup", false);
		Add<CountTimer> ("CountTimer");
		Add<LFAnim> ("LFAnim").purchaseAlert = Page ("PurchaseAlert", true);
		Add<SliderControlHorizontal> ("LevelSlider");
		Add<parseScoreLoaderScript> ("ParseScoreLoader").LoadProgress = Page ("LoadProgress", false);
		Add<parseSample> ("ParseSample");
		Add<InAppPurchaseManager> ("InAppPurchaseManager");
		Add<randomFBPopup> ("RandomFBPopup");
		Add<CurvedPath> ("CurvedPath");
		Add<rotateitt> ("Spinner");
		Add<rotationRestict_Test> ("RotationRestrict");

		LineRenderer line = Add<LineRenderer> ("Line");
		line.gameObject.AddComponent<linerenderMove> ();
		line.GetComponent<linerenderMove> ().lRR = line;
		line.GetComponent<linerenderMove> ().startPos = new GameObject ("LineStart").transform;

		AddEffect<horizontalAnimScript2> ("HorizontalEffect");
		AddEffect<verticalAnimScript2> ("VerticalEffect");

		rotateInARect rect = AddInactive<rotateInARect> ("RectMover");
		rect.timeToTake = 2;
		rect.poses = new Transform[4];
		for (int i = 0; i < 4; i++) {
			rect.poses [i] = new GameObject ("Pose" + i).transform;
			rect.poses [i].localPosition = new Vector3 (i % 3 == 0 ? 0 : 2, i < 2 ? 0 : 2, 0);
		}
		rect.gameObject.SetActive (true);

		Add<SpriteRenderer> ("ColorBomb").gameObject.AddComponent<rotateItForColorBomb> ().needRotation = true;

		Host.Play (6);
	}

	static void AddEffect<T> (string name) where T : Component, new()
	{
		T effect = AddInactive<T> (name);
		LineWave wave = Add<LineWave> (name + "Wave");
		dynamic script = effect;
		script.renderer = effect.gameObject.AddComponent<SpriteRenderer> ();
		script.chooseColor = new[] { new Color (1, 0, 0, 1), new Color (0, 0, 1, 1) };
		script.myLinewave = wave;
		script.myRenderer = wave.gameObject.AddComponent<LineRenderer> ();
		script.objToMove = wave.gameObject;
		effect.gameObject.SetActive (true);
	}
}
