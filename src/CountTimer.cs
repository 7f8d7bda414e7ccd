using UnityEngine;

/// <summary>
/// The lives timer. Instance holds the one most recently set in Awake.
/// </summary>
public class CountTimer : MonoBehaviour
{
	public static CountTimer Instance;

	void Awake()
	{
		Instance=this;
	}

	public void AddLives(int lives)
	{
		StoreManager.NoOfLives += lives;
	}
}
