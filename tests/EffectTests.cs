/*
 * Drives effect scripts frame by frame with Host.Play and checks what they leave behind: a wave
 * effect's growth, hiding and scale, rotateInARect's walk through its poses, and
 * rotateItForColorBomb's pulse and turn. Each test loads a level first, so objects left by earlier
 * tests are destroyed.
 */
using System;
using UnityEngine;
using Xunit;
using static Scene;

public class EffectTests
{
	[Theory]
	[InlineData (typeof(horizontalAnimScript2), 30, 2.2f)]
	[InlineData (typeof(verticalAnimScript2), 50, 3f)]
	public void WaveGrowsThenHidesAndDisablingResetsTheScale (Type script, float walkTo, float scaleX)
	{
		Application.LoadLevel ("InGame");
		GameObject go = Page ("Effect", false);
		// AddComponent is generic, so the theory's Type is bound by reflection, and dynamic
		// reaches the script's fields without naming its class.
		dynamic effect = typeof(GameObject).GetMethod ("AddComponent").MakeGenericMethod (script).Invoke (go, null);
		Color[] colors = { new Color (1, 0, 0, 1), new Color (0, 0, 1, 1) };
		LineWave wave = Add<LineWave> ("Wave");
		effect.renderer = go.AddComponent<SpriteRenderer> ();
		effect.chooseColor = colors;
		effect.myLinewave = wave;
		// Activated last, so that Awake and OnEnable see the fields; one of the two colors is then
		// chosen at once.
		go.SetActive (true);
		Assert.Contains (go.GetComponent<SpriteRenderer> ().color, colors);

		// Three frames in, the walk has not begun; twelve frames in it has, and one more frame
		// adds 2.
		Host.Play (0.05f);
		Assert.Equal (0, wave.walkAuto);
		Host.Play (0.15f);
		float walked = wave.walkAuto;
		Host.Play (1 / 60f);
		Assert.Equal (walked + 2, wave.walkAuto);
		// Sixty frames later the walk has stopped at walkTo and the wave object is hidden.
		Host.Play (1);
		Assert.Equal (walkTo, wave.walkAuto);
		Assert.Equal (walkTo, wave.lengh);
		Assert.False (wave.gameObject.activeSelf);

		go.SetActive (false);
		Assert.Equal (new Vector3 (scaleX, 2.2f, 1), go.transform.localScale);
	}

	[Fact]
	public void RectMoverGoesThroughThePosesAndWraps ()
	{
		Application.LoadLevel ("InGame");
		rotateInARect mover = Page ("RectMover", false).AddComponent<rotateInARect> ();
		mover.timeToTake = 2;
		mover.poses = new Transform[3];
		for (int i = 0; i < 3; i++) {
			mover.poses [i] = new GameObject ("Pose" + i).transform;
			mover.poses [i].localPosition = new Vector3 (i > 0 ? 4 : 0, i > 1 ? 4 : 0, 0);
		}
		mover.gameObject.SetActive (true);

		// The first leg takes 4 / 2 * 0.5 = 1 s, the second 4 * 0.5 = 2 s.
		Host.Play (0.5f);
		// Thirty frames are half of the one-second first leg from (0, 0) to (4, 0).
		Assert.Equal (2, mover.transform.localPosition.x, 1);
		Host.Play (0.55f);
		Assert.Equal (2, mover.Targ);
		Host.Play (1);
		Assert.Equal (2, mover.transform.localPosition.y, 1);
		Host.Play (1.1f);
		// After the last pose, index 2, the target wraps back to the first.
		Assert.Equal (0, mover.Targ);
	}

	[Fact]
	public void ColorBombPulsesAndTurnsOnlyWithNeedRotation ()
	{
		Application.LoadLevel ("InGame");
		SpriteRenderer sprite = Add<SpriteRenderer> ("ColorBomb");
		rotateItForColorBomb bomb = sprite.gameObject.AddComponent<rotateItForColorBomb> ();
		bomb.needRotation = true;
		// The alpha is already set when the component is added, before any frame plays.
		Assert.Equal (0.5f, sprite.color.a);

		Host.Play (1);
		Assert.Equal (3.2f, sprite.transform.localScale.x, 3);
		Assert.Equal (1, sprite.color.a, 3);
		Host.Play (0.5f);
		Assert.Equal (2.1f, sprite.transform.localScale.x, 1);
		Assert.Equal (0.75f, sprite.color.a, 1);
		Assert.Equal (18, sprite.transform.eulerAngles.z, 1);

		bomb.needRotation = false;
		Host.Play (0.5f);
		Assert.Equal (18, sprite.transform.eulerAngles.z, 1);
	}
}
