using UnityEngine;

public class onMouseDownFun : MonoBehaviour
{
	// Closes the purchase page of the game.
	public static void PUR_CLOSE_FUN()
	{
		PopUpNavigator.obj.purchasePage.SetActive (false);
	}

	// Closes the purchase page of the level selection.
	public static void LS_PUR_CLOSE()
	{
		TargetBoard.obj.purchasePage.SetActive (false);
	}
}
