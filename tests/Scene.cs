using System;
using System.Threading;
using UnityEngine;
using Xunit;

// The tests share static state (PlayerPrefs, singletons, the stand-ins), so they run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// What a host does for the tests: builds the objects that a scene would hold and plays frames.
static class Scene
{
	public static GameObject Page (string name, bool active)
	{
		GameObject page = new GameObject (name);
		page.SetActive (active);
		return page;
	}

	public static T Add<T> (string name) where T : Component, new()
	{
		return new GameObject (name).AddComponent<T> ();
	}

	// Parse answers on another thread: frames are played until its answer is in.
	public static void PlayUntil (Func<bool> done)
	{
		for (int i = 0; i < 1000 && !done (); i++) {
			Host.Play (1 / 60f);
			Thread.Sleep (2);
		}
		Assert.True (done ());
	}
}
