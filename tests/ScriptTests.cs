/*
 * Adds four small behaviour scripts to new GameObjects, plays frames through Host, and reads back
 * camera sizes, rotations or line positions. Each test loads the level first.
 */
using UnityEngine;
using Xunit;
using static Scene;

public class ScriptTests
{
	[Fact]
	public void CameraSizeFollowsTheAspect ()
	{
		Application.LoadLevel ("LevelSelection");
		Screen.SetResolution (1920, 1080, true);
		Camera wide = Add<Camera> ("Main Camera");
		wide.gameObject.AddComponent<changeCamSize> ();
		Host.Play (1 / 60f);
		// The tall size below is the wide size times (16/9)², which is 1.8605 × 3.16 ≈ 5.88.
		Assert.Equal (1.8605, wide.orthographicSize, 3);

		Screen.SetResolution (1080, 1920, true);
		// A new camera and component are added so the script's first frame runs at the new
		// resolution.
		Camera tall = Add<Camera> ("Main Camera");
		tall.gameObject.AddComponent<changeCamSize> ();
		Host.Play (1 / 60f);
		Assert.Equal (5.88, tall.orthographicSize, 2);
	}

	[Fact]
	public void RotateittTurnsTwoDegreesAFrame ()
	{
		Application.LoadLevel ("LevelSelection");
		rotateitt spinner = Add<rotateitt> ("Spinner");
		Host.Play (10 / 60f);
		// Ten frames at −2° each give −20°, which eulerAngles reports as 340.
		Assert.Equal (340, spinner.transform.eulerAngles.z, 3);
	}

	[Fact]
	public void ArrowKeysTurnWithinAHundredDegrees ()
	{
		Application.LoadLevel ("LevelSelection");
		GameObject go = new GameObject ("RotationRestrict");
		go.transform.eulerAngles = new Vector3 (0, 30, 0);
		go.AddComponent<rotationRestict_Test> ();
		Host.Play (1 / 60f);
		Assert.Equal (30, go.transform.localEulerAngles.y, 3);
		Host.KeysDown.Add (KeyCode.RightArrow);
		Host.Play (1 / 60f);
		// One frame with the right arrow held moves y from 30 to 29, so the turn is one degree per
		// frame.
		Assert.Equal (29, go.transform.localEulerAngles.y, 3);
		Host.Play (200 / 60f);
		// 200 more frames would reach −171°, but the turn stops at 30 − 100 = −70, which is
		// reported as 290.
		Assert.Equal (360 - 70, go.transform.localEulerAngles.y, 3);

		Host.KeysDown.Clear ();
		Host.KeysDown.Add (KeyCode.LeftArrow);
		Host.Play (300 / 60f);
		Host.KeysDown.Clear ();
		// Holding left for 300 frames stops at 30 + 100 = 130, so both limits sit a hundred
		// degrees from the start.
		Assert.Equal (130, go.transform.localEulerAngles.y, 3);
	}

	[Fact]
	public void LineJoinsStartAndObjectAsTheyMove ()
	{
		Application.LoadLevel ("LevelSelection");
		LineRenderer line = Add<LineRenderer> ("Line");
		linerenderMove mover = line.gameObject.AddComponent<linerenderMove> ();
		mover.lRR = line;
		mover.startPos = new GameObject ("Start").transform;
		// Two rounds with different positions show that the line follows each move, not just the
		// first.
		for (int i = 1; i < 3; i++) {
			mover.startPos.position = new Vector3 (i, 2, 0);
			line.transform.position = new Vector3 (5, i, 1);
			Host.Play (1 / 60f);
			Assert.Equal (new Vector3 (i, 2, 0), line.GetPosition (0));
			Assert.Equal (new Vector3 (5, i, 1), line.GetPosition (1));
		}
	}
}
