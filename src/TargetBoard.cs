using UnityEngine;

/// <summary>
/// The level-selection board. Each view is a GameObject that the scene sets.
/// </summary>
public class TargetBoard : MonoBehaviour
{
	public static TargetBoard obj;
	public GameObject loadingFrndsTxt;
	public GameObject challengeMode;
	public GameObject fbPopup;
	public GameObject blackImage;
	public GameObject purchasePage;
	// True while a power-up unlock is on show.
	public bool powerupUnlock;

	void Awake()
	{
		obj=this;
	}

	public void HideChallengeMode()
	{
		challengeMode.SetActive (false);
	}

	public void ShowFBpopup()
	{
		fbPopup.SetActive (true);
	}

	public void ShowBlackImage()
	{
		blackImage.SetActive (true);
	}
}
