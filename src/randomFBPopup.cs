/*
 * On start, opens the lives page when no lives remain. If the stored fbloginandinvite count is
 * even and no popup has shown yet, it shows a login popup to logged-out players or an invite popup
 * to logged-in ones. The key defaults to 1, so nothing shows until it is stored even. RandomPopup
 * is static, so this happens at most once per run across instances.
 */
using UnityEngine;

public class randomFBPopup : MonoBehaviour 
{
	int randomValue;
	static bool RandomPopup = false;
	public void Start()
	{
		
		// With an integer range the upper bound is exclusive, so this is 0 to 29.
		randomValue = Random.Range(0,30);
		if(StoreManager.NoOfLives<1){
			TargetBoard.obj.HideChallengeMode ();
			Buttonlives.obj.ShowLifepage();
		}
		if(PlayerPrefs.GetInt("fbloginandinvite",1)%2==0 && !RandomPopup)
		{
			if(FB.IsLoggedIn == false  && !WinningConditions.Maxlevelplayed && !TargetBoard.obj.powerupUnlock)
			{
				TargetBoard.obj.ShowFBpopup();			
			}
			else if(FB.IsLoggedIn &&  !TargetBoard.obj.powerupUnlock && !WinningConditions.Maxlevelplayed )
			{
				ExitPage.Obj.ShowInviteOnly();
				LController.isEnabled = false;
				TargetBoard.obj.ShowBlackImage();
			}
			RandomPopup = true;
		}	
	}

	void showFreeLives()
	{
		if(FB.IsLoggedIn == false  && !WinningConditions.Maxlevelplayed && !TargetBoard.obj.powerupUnlock)
			TargetBoard.obj.ShowFBpopup();
	}
	void showInvitePop()
	{
		if(FB.IsLoggedIn == true  && !WinningConditions.Maxlevelplayed  )
		{
			if(FBMainMenu.IsFBPopupOpened)
				return;
			FBMainMenu.Instance.OpenPopup();
		}
	}
	// Update is called once per frame
	void Update () 
	{
	
	}
}
